using System.Windows;
using System.Windows.Controls;

namespace DictionaryGame
{
    /// <summary>
    /// Interaction logic for HelpWindow.xaml
    /// </summary>
    public partial class HelpWindow : Window
    {
        /// <summary>
        /// There is no logic here; all content comes from the XAML loaded by this call.
        /// </summary>
        public HelpWindow()
        {
            InitializeComponent();
        }
    }
}
