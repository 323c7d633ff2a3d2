/*
 * Edits the game's visual settings held in a Configurations object and keeps them in Config.xml.
 * The constructor loads that file into conf, or writes the defaults when it is missing. It then
 * copies each stored color into a color picker's brush and the two flags into check boxes. The
 * user can edit the pickers, choose a background image, or randomize the card or word colors, and
 * these changes stay in the pickers and conf only. Save copies the picker values back into conf,
 * serializes conf over the file and closes the window. Default resets conf instead, writes it and
 * closes, so picker edits are dropped.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace DictionaryGame
{
    /// <summary>
    /// Логика взаимодействия для ServiceConfigWindow.xaml
    /// </summary>
    public partial class ServiceConfigWindow : Window
    {
        /// <summary>
        /// Starts as a default instance, and the constructor replaces it with the deserialized
        /// object when Config.xml exists. Save and Default both serialize this object, so whatever
        /// it holds at that moment becomes the file's content.
        /// </summary>
        public Configurations conf;
        bool IsRandomLetters = false;

        //Конструктор класса
        public ServiceConfigWindow()
        {
            conf = new Configurations();
            InitializeComponent();
            // The path is relative, so it resolves against the process's current directory, which
            // need not be the executable's folder.
            FileInfo Config = new FileInfo("Config.xml");
            XmlSerializer formatter;
            if (Config.Exists)
            {
                using (Stream file = new FileStream("Config.xml", FileMode.Open))
                {
                    formatter = new XmlSerializer(typeof(Configurations));
                    conf = (Configurations)formatter.Deserialize(file);
                }
            }
            else
            {
                // With no file, the default instance is written out at once, so later runs take
                // the load branch instead.
                using (Stream file = new FileStream("Config.xml", FileMode.Create))
                {
                    formatter = new XmlSerializer(typeof(Configurations));
                    formatter.Serialize(file, conf);
                }
            }
            // Each picker gets its own new brush built from the stored color. The random buttons
            // later change these brushes in place, and Save reads them back through
            // CurrentColor.Color.
            MainBackgroundColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._backgroundColor);
            CardLettersColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardLettersColor);
            CardBorderColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardBorderColor);
            CardBackGroundColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardBackGroundColor);
            CardSelectedColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardSelectedColor);
            CardSelected2Color.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardSelected2Color);
            CardWrongColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardWrongColor);
            CardRightColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardRightColor);
            CardHelpColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._cardHelpColor);
            WordLettersColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordLettersColor);            
            WordBorderColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordBorderColor);
            WordForegroundColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordForegroundColor);
            WordBorderSelectColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordBorderSelectColor);
            WordMainBorderColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordMainBorderColor);
            WordWrongColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordWrongColor);
            WordRightColor.CurrentColor = new System.Windows.Media.SolidColorBrush(conf._wordRightColor);
            randLetterCheck.IsChecked = conf._isRandLetterColor;
            chbBackground.IsChecked = conf._picture;

        }

        //Выбор фонового изображения
        private void ButtonImageClick(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.DefaultExt = ".JPG";
            fileDialog.Filter = "Images (*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|" +
                "All files (*.*)|*.*";

            // ShowDialog returns bool?, so comparing with true treats both false and null as a
            // cancel that leaves conf untouched.
            if (fileDialog.ShowDialog() == true)
            {
                string file = fileDialog.FileName;
                FileInfo fileInfo = new FileInfo(file);
                // Only a file that exists is accepted, and it is stored as an absolute path. It
                // reaches disk only when Save or Default serializes conf.
                if (fileInfo.Exists)
                {
                    conf._backroundImagePath = fileInfo.FullName;
                }
            }
        }

        //Выход и сохранение параметров в конфигурационный файл
        private void ButtonSaveClick(object sender, RoutedEventArgs e)
        {
            // Copies every picker and check box back into conf, so conf mirrors the window exactly
            // before it is written.
            conf._backgroundColor = MainBackgroundColor.CurrentColor.Color;
            conf._cardLettersColor = CardLettersColor.CurrentColor.Color;
            conf._cardBorderColor = CardBorderColor.CurrentColor.Color;
            conf._cardBackGroundColor = CardBackGroundColor.CurrentColor.Color;
            conf._cardSelectedColor = CardSelectedColor.CurrentColor.Color;
            conf._cardSelected2Color = CardSelected2Color.CurrentColor.Color;
            conf._cardWrongColor = CardWrongColor.CurrentColor.Color;
            conf._cardRightColor = CardRightColor.CurrentColor.Color;
            conf._cardHelpColor = CardHelpColor.CurrentColor.Color;
            // IsChecked is bool?, and the cast needs it to hold a value. An indeterminate (null)
            // state would throw InvalidOperationException.
            conf._picture = (bool)chbBackground.IsChecked;
            conf._wordLettersColor = WordLettersColor.CurrentColor.Color;            
            conf._isRandLetterColor = (bool)randLetterCheck.IsChecked;
            conf._wordBorderColor = WordBorderColor.CurrentColor.Color;
            conf._wordForegroundColor = WordForegroundColor.CurrentColor.Color;
            conf._wordBorderSelectColor = WordBorderSelectColor.CurrentColor.Color;
            conf._wordMainBorderColor = WordMainBorderColor.CurrentColor.Color;
            conf._wordRightColor = WordRightColor.CurrentColor.Color;
            conf._wordWrongColor = WordWrongColor.CurrentColor.Color;
            // FileMode.Create truncates an existing file, so a shorter XML document leaves no
            // trailing bytes of the old one.
            using (Stream file = new FileStream("Config.xml", FileMode.Create))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(Configurations));
                formatter.Serialize(file, conf);
            }
            // Close runs after the using block, so the file is already flushed and released when
            // the window goes away.
            Close();
        }

        //Установка параметров по умолчанию
        private void ByDefault(object sender, RoutedEventArgs e)
        {
            // Picker values are not copied into conf here, so edits made in this session are
            // discarded. ResetVisualConfig alone decides what conf holds when it is written.
            conf.ResetVisualConfig();
            using (Stream file = new FileStream("Config.xml", FileMode.Create))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(Configurations));
                formatter.Serialize(file, conf);
            }
            Close();
        }

        //По нажатию случайного выбора цветов карточки
        private void ButtonCardClick(object sender, RoutedEventArgs e)
        {
            Random Rnd = new Random();
            // Next's upper bound is exclusive, so each channel here is 0..254 and 255 is never
            // drawn. That keeps Convert.ToByte in range.
            // This sets Color on the brush already held by the picker. The constructor gave each
            // picker a new, unfrozen brush, so it can be changed in place. Save later reads it
            // back through CurrentColor.Color.
            CardLettersColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            CardBackGroundColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            CardBorderColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            // Selected and help colors draw red from 80..254 and green and blue from 50..254,
            // which puts a floor under each channel. The darkest possible result is (80, 50, 50).
            CardSelectedColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(80, 255)), Convert.ToByte(Rnd.Next(50, 255)), Convert.ToByte(Rnd.Next(50, 255)));
            CardSelected2Color.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(80, 255)), Convert.ToByte(Rnd.Next(50, 255)), Convert.ToByte(Rnd.Next(50, 255)));
            // Wrong colors fix red at 255 and draw green and blue from 0..199, so red always stays
            // the strongest channel. Right colors on the next line do the same with green.
            CardWrongColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, 255, Convert.ToByte(Rnd.Next(0, 200)), Convert.ToByte(Rnd.Next(0, 200)));
            CardRightColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 200)), 255, Convert.ToByte(Rnd.Next(0, 200)));
            CardHelpColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(80, 255)), Convert.ToByte(Rnd.Next(50, 255)), Convert.ToByte(Rnd.Next(50, 255)));
        }


        /// <summary>
        /// Randomizes the seven word pickers the same way the card button handles the card pickers.
        /// Letters, borders and foreground take any channel value in 0..254. Wrong and right keep
        /// red or green at 255 and cap the other two channels at 199. Alpha is always 255, and
        /// nothing reaches conf until Save.
        /// </summary>
        private void ButtonWordClick(object sender, RoutedEventArgs e)
        {
            Random Rnd = new Random();
            WordLettersColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));            
            WordBorderColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            WordForegroundColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            WordBorderSelectColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            WordMainBorderColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)), Convert.ToByte(Rnd.Next(0, 255)));
            WordWrongColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, 255, Convert.ToByte(Rnd.Next(0, 200)), Convert.ToByte(Rnd.Next(0, 200)));
            WordRightColor.CurrentColor.Color = System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Rnd.Next(0, 200)), 255, Convert.ToByte(Rnd.Next(0, 200)));
        }
    }
}
