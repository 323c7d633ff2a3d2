using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace DictionaryGame
{
    /// <summary>
    /// Holds the settings and the current dictionary, and shows the editor or a game screen on
    /// MainCanvas.
    /// </summary>
    public partial class MainWindow : Window
    {
        Configurations conf;
        Dictionary dict;
        DictionaryCanvasGenerate editor;
        Action currentScreen;

        public MainWindow()
        {
            InitializeComponent();
            LoadConfig();
            dict = File.Exists(conf.LastDictionary) ? ReadDictionary(conf.LastDictionary) : new Dictionary();
            ShowEditor();
        }

        void LoadConfig()
        {
            XmlSerializer formatter = new XmlSerializer(typeof(Configurations));
            if (File.Exists("Config.xml"))
            {
                using (Stream file = new FileStream("Config.xml", FileMode.Open))
                    conf = (Configurations)formatter.Deserialize(file);
            }
            else
            {
                conf = new Configurations();
                SaveConfig();
            }
            // A colour with alpha 0 is unset, as in Card and Letter.
            if (conf._picture && File.Exists(conf._backroundImagePath))
                Background = new ImageBrush(new BitmapImage(new Uri(conf._backroundImagePath)));
            else if (conf._backgroundColor.A != 0)
                Background = new SolidColorBrush(conf._backgroundColor);
            else
                ClearValue(BackgroundProperty);
        }

        void SaveConfig()
        {
            using (Stream file = new FileStream("Config.xml", FileMode.Create))
                new XmlSerializer(typeof(Configurations)).Serialize(file, conf);
        }

        static Dictionary ReadDictionary(string path)
        {
            using (Stream file = new FileStream(path, FileMode.Open))
            {
                Dictionary read = (Dictionary)new XmlSerializer(typeof(Dictionary)).Deserialize(file);
                read.fullFilePath = path;
                read.fileName = Path.GetFileName(path);
                return read;
            }
        }

        void ShowEditor()
        {
            MainCanvas.Children.Clear();
            editor = new DictionaryCanvasGenerate();
            editor.Generate(MainCanvas, dict);
            currentScreen = ShowEditor;
        }

        private void Dictionary_Click(object sender, RoutedEventArgs e)
        {
            ShowEditor();
        }

        private void Open_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog { DefaultExt = ".vcl", Filter = "Словари (*.vcl)|*.vcl" };
            if (fileDialog.ShowDialog() != true) return;
            dict = ReadDictionary(fileDialog.FileName);
            conf.LastDictionary = fileDialog.FileName;
            SaveConfig();
            ShowEditor();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            Dictionary edited = editor.GetDictionary();
            SaveFileDialog fileDialog = new SaveFileDialog { DefaultExt = ".vcl", Filter = "Словари (*.vcl)|*.vcl", FileName = dict.fileName };
            if (fileDialog.ShowDialog() != true) return;
            edited.fullFilePath = fileDialog.FileName;
            edited.fileName = Path.GetFileName(fileDialog.FileName);
            using (Stream file = new FileStream(fileDialog.FileName, FileMode.Create))
                new XmlSerializer(typeof(Dictionary)).Serialize(file, edited);
            dict = edited;
            conf.LastDictionary = fileDialog.FileName;
            SaveConfig();
        }

        private void Look_Click(object sender, RoutedEventArgs e)
        {
            ShowSettings(new ServiceConfigWindow());
        }

        private void Rules_Click(object sender, RoutedEventArgs e)
        {
            ShowSettings(new ServiceOptions());
        }

        /// <summary>
        /// The settings window writes Config.xml itself; afterwards it is read again, so the new
        /// settings take effect on the current screen.
        /// </summary>
        void ShowSettings(Window settings)
        {
            settings.Owner = this;
            settings.ShowDialog();
            LoadConfig();
            currentScreen();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            new HelpWindow { Owner = this }.ShowDialog();
        }
    }
}
