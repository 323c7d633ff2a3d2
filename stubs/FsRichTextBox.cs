// Stand-in for the FsRichTextBox control, from a library that no registry here serves: a
// UserControl whose content is a RichTextBox, exposed as TextBox.
using System.Windows.Controls;

namespace DictionaryGame
{
    public class FsRichTextBox : UserControl
    {
        public FsRichTextBox()
        {
            Content = TextBox;
        }

        public RichTextBox TextBox { get; } = new RichTextBox();
    }
}
