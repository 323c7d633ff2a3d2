/*
 * Code-behind for a UserControl whose constructor only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DictionaryGame.Controls
{
    public partial class borderRect : UserControl
    {
        public borderRect()
        {
            this.InitializeComponent();

        }
    }
}
