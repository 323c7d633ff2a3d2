/*
 * A settings window that loads a Configurations object from Config.xml, shows its values in combo
 * boxes, checkboxes, toggle buttons, sliders and a letters grid, and writes the object back when
 * OK or Default is pressed. Toggle buttons and sliders write into conf at once when clicked or
 * moved. Combo box and checkbox values are copied into conf only in Ok_Click. Closing the window
 * any other way leaves the file untouched, although conf in memory may already have changed. The
 * checkbox handlers keep each fixed-value box and its random-range boxes enabled opposite to each
 * other.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.IO;
using System.Xml.Serialization;

namespace DictionaryGame
{
    /// <summary>
    /// Логика взаимодействия для ServiceOptions.xaml
    /// </summary>
    /// @NOTE: здесь проперти не Dependency, поэтому добавлять нужно вручную в модель, а не в XAML
    public partial class ServiceOptions : Window
    {
        /// <summary>
        /// The single instance that the constructor fills, every handler edits, and OK or Default
        /// serializes.
        /// </summary>
        public Configurations conf;
        
        public ServiceOptions()
        {
            InitializeComponent();
            // A relative name, so it resolves against the current working directory.
            FileInfo conffile = new FileInfo("Config.xml");
            if (conffile.Exists)
            {
                // A file that does not deserialize as Configurations makes the constructor throw.
                using (var stream1 = new FileStream("Config.xml", FileMode.Open))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(Configurations));
                    conf = (Configurations)ser.Deserialize(stream1);
                }
            }
            else
            {
                // When no file exists, the defaults from the Configurations constructor are
                // written immediately, so the file exists once the window has opened.
                conf = new Configurations();
                using (var stream2 = new FileStream("Config.xml", FileMode.Create))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(Configurations));
                    ser.Serialize(stream2, conf);
                }
            }

            //Количество карточек на экране
            if (conf._curdsNumberRand)
            {
                // With a random card count the fixed-count box is blanked and disabled, and
                // Ok_Click then stores 0 for the empty text.
                cbNumber.Text = "";
                cbNumber.IsEnabled = false;
            }
            else
                cbNumber.Text = conf._curdsNumber.ToString(); //Количество последовательных карточек на экране

            cbRandLetters.Text = conf._randLetters.ToString();
            // int.MaxValue stands for "show all" and selects item 11. Ok_Click maps any text that
            // fails to convert back to int.MaxValue.
            if (conf._helpCount == int.MaxValue) //Показывать все
                cbHelpCount.SelectedIndex = 11;
            else
                cbHelpCount.Text = conf._helpCount.ToString();

            //Количество выводимых букв по-умолчанию
            if (conf._letterShownCount != null)
                cbLettersShownCount.Text = conf._letterShownCount;
            else
                cbLettersShownCount.Text = "0";

            // Loads the checkboxes that control which fields Ok_Click later saves.
            RandNumb.IsChecked = conf._curdsNumberRand; //Случайное количество карточек
            RandNumbLetters.IsChecked = conf._randRandLetters;
            if (conf._cardsAlg1 == "algLeft" || conf._cardsAlg1==null) tbAlgLeft1.IsChecked = true;
            if (conf._cardsAlg1 == "algCenter") tbAlgCenter1.IsChecked = true;
            if (conf._cardsAlg1 == "algRight") tbAlgRight1.IsChecked = true;

            if (conf._cardsAlg2 == "algLeft") tbAlgLeft2.IsChecked = true;
            if (conf._cardsAlg2 == "algCenter") tbAlgCenter2.IsChecked = true;
            if (conf._cardsAlg2 == "algRight" || conf._cardsAlg2 == null) tbAlgRight2.IsChecked = true;

            // Setting a slider can raise its ValueChanged handler, which writes the same value
            // back into conf.
            SplidLeft.Value = conf._splidLeft;
            SplidRight.Value = conf._splidRight;
            cbRepeat.Text = conf._repeatCount.ToString();

            // The same enable and disable pattern as RandNumbLettersRand_Click_1, applied once to
            // the loaded state.
            RandNumbLettersRand.IsChecked = conf._leterRandLettersEnabled;
            if (conf._leterRandLettersEnabled == true)
                cbLettersShownCount.IsEnabled = false;
            else
                cbLettersShownCount.IsEnabled = true;

            //Случайное количество выводимых букв
            if (RandNumbLettersRand.IsChecked == true)
            {
                cbRandLettersRand1.IsEnabled = true;
                cbRandLettersRand2.IsEnabled = true;
            }
            else
            {
                cbRandLettersRand1.IsEnabled = false;
                cbRandLettersRand2.IsEnabled = false;
            }

            //Значения от и до случайного количества выводимых букв
            cbRandLettersRand1.Text = conf._leterRandLettersFrom.ToString();
            cbRandLettersRand2.Text = conf._leterRandLettersTo.ToString();


            cbErrors.Text = conf._errorCount.ToString(); //Ошибки

            cbErrorsLetters.Text = conf._leterError.ToString(); //Ошибки в буквах по-умолчанию
            cbRepeatLetters.Text = conf._repeatLettersCount.ToString(); //Количество автоматических повторений

            // Columns are built in code because auto-generation is off. They bind to Letters and
            // chbs on each item of conf.LetterNodeList, so edits in the grid land in that list and
            // are saved along with conf.
            dgLetters.AutoGenerateColumns = false;

            DataGridTextColumn tc1 = new DataGridTextColumn();
            tc1.Header = "Буквы";
            tc1.Binding = new Binding("Letters");
            tc1.Width = 50;
            dgLetters.Columns.Add(tc1);
            DataGridCheckBoxColumn cbc = new DataGridCheckBoxColumn();
            cbc.Header = "Отображать";
            cbc.Binding = new Binding("chbs");
            cbc.Width = 50;
            dgLetters.Columns.Add(cbc);
            dgLetters.ItemsSource = conf.LetterNodeList;
        }

        //OK
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            //если количество карточек выбранно не случайно, нужно сохранить данное значение
            if (cbNumber.Text != "")
                conf._curdsNumber = Convert.ToInt32(cbNumber.Text);
            else
                conf._curdsNumber = 0;
            // Empty error-count text saves as 0, mirroring the card-count rule above. Non-numeric
            // text makes Convert.ToInt32 throw, and the file is then not written.
            if (cbErrors.Text != "")
                conf._errorCount = Convert.ToInt32(cbErrors.Text);
            else
                conf._errorCount = 0;

            // Reads IsChecked.Value, so these are treated as two-state checkboxes.
            conf._curdsNumberRand = RandNumb.IsChecked.Value;
            conf._randRandLetters = RandNumbLetters.IsChecked.Value;
            // Stored as text. It is "" when random letter counts are enabled, because the click
            // handler blanks the box.
            conf._letterShownCount = cbLettersShownCount.Text;

            conf._repeatCount = Convert.ToInt32(cbRepeat.Text);

            if (cbRandLetters.Text != "")
                conf._randLetters = Convert.ToInt32(cbRandLetters.Text);
            else
                conf._randLetters = 0;
            // Any conversion failure, including the "show all" item, saves int.MaxValue.
            try
            {
                conf._helpCount = Convert.ToInt32(cbHelpCount.Text);
            }
            catch
            {
                conf._helpCount = Int32.MaxValue;
            }

            // The range bounds are converted even when their boxes are disabled. They still hold
            // the text loaded in the constructor.
            conf._leterRandLettersEnabled = (bool)RandNumbLettersRand.IsChecked;
            conf._leterRandLettersFrom = Convert.ToInt32(cbRandLettersRand1.Text);
            conf._leterRandLettersTo = Convert.ToInt32(cbRandLettersRand2.Text);
            conf._leterError = Convert.ToInt32(cbErrorsLetters.Text);
            conf._repeatLettersCount = Convert.ToInt32(cbRepeatLetters.Text);

            // FileMode.Create truncates the old file. The whole object is written, including
            // alignment and slider values the handlers set earlier.
            using (var stream = new FileStream("Config.xml", FileMode.Create)) {
                XmlSerializer ser = new XmlSerializer(typeof(Configurations));
                ser.Serialize(stream, conf);
            }

            this.Close();
        }

        //Применить настройки по-умолчанию
        private void Default_Click(object sender, RoutedEventArgs e)
        {
            // No control values are read here, so unsaved combo box and checkbox edits are
            // dropped. The file holds conf as it is after the reset.
            conf.ResetCoreConfiguration();
            using (var stream = new FileStream("Config.xml", FileMode.Create)) {
                XmlSerializer ser = new XmlSerializer(typeof(Configurations));
                ser.Serialize(stream, conf);
            }
            this.Close();
        }

        //Блокировка/разблокировка количества карточек
        private void RandNumb_Click(object sender, RoutedEventArgs e)
        {
            // Checking puts "2" into the disabled box, so Ok_Click then saves 2, whereas the
            // constructor blanks this box, which saves 0.
            if ((sender as CheckBox).IsChecked == true) {
                cbNumber.IsEnabled = false;
                cbNumber.Text = "2";
            } else
                cbNumber.IsEnabled = true;
        }

        #region "Card Algorithms"
        /// <summary>
        /// Each column's three toggles act as a radio group: checking one clears the other two and
        /// writes its alignment into conf at once. Clicking a pressed toggle again unpresses it and
        /// leaves conf with the last value.
        /// </summary>
        private void tbAlgLeft1_Click_1(object sender, RoutedEventArgs e)
        {
            if (tbAlgLeft1.IsChecked == true)
            {
                tbAlgCenter1.IsChecked = false;
                tbAlgRight1.IsChecked = false;
                conf._cardsAlg1 = "algLeft";
            }
        }

        private void tbAlgCenter1_Click_1(object sender, RoutedEventArgs e)
        {
            if (tbAlgCenter1.IsChecked == true)
            {
                tbAlgLeft1.IsChecked = false;
                tbAlgRight1.IsChecked = false;
                conf._cardsAlg1 = "algCenter";
            }
        }

        private void tbAlgRight1_Click_1(object sender, RoutedEventArgs e)
        {
            if (tbAlgRight1.IsChecked == true)
            {
                tbAlgLeft1.IsChecked = false;
                tbAlgCenter1.IsChecked = false;
                conf._cardsAlg1 = "algRight";
            }
        }

        /// <summary>
        /// Same radio-group behaviour as the first column, writing _cardsAlg2 instead.
        /// </summary>
        private void tbAlgLeft2_Click_1(object sender, RoutedEventArgs e)
        {
            if (tbAlgLeft2.IsChecked == true)
            {
                tbAlgCenter2.IsChecked = false;
                tbAlgRight2.IsChecked = false;
                conf._cardsAlg2 = "algLeft";
            }
        }

        private void tbAlgCenter2_Click_1(object sender, RoutedEventArgs e)
        {
            if (tbAlgCenter2.IsChecked == true)
            {
                tbAlgLeft2.IsChecked = false;
                tbAlgRight2.IsChecked = false;
                conf._cardsAlg2 = "algCenter";
            }
        }

        private void tbAlgRight2_Click_1(object sender, RoutedEventArgs e)
        {
            if (tbAlgRight2.IsChecked == true)
            {
                tbAlgLeft2.IsChecked = false;
                tbAlgCenter2.IsChecked = false;
                conf._cardsAlg2 = "algRight";
            }
        }

        /// <summary>
        /// Slider positions go straight into conf as they change, so they are saved by either OK or
        /// Default.
        /// </summary>
        private void SplidLeft_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            conf._splidLeft = (sender as Slider).Value;
        }

        private void SplidRight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            conf._splidRight = (sender as Slider).Value;
        }

        #endregion

        #region Letter Algorithm Triggers
        /// <summary>
        /// Блокировка и разблокировка возможности выбора количества карт в диапазоне.
        /// Система будет выдавать случайное количество карт из диапазона.
        /// </summary>
        private void RandNumbLetters_Click(object sender, RoutedEventArgs e)
        {
            // When checked, the blanked box is saved as 0 by Ok_Click. Unchecking re-enables the
            // box with "0".
            if ((sender as CheckBox).IsChecked == true)
            {
                cbRandLetters.IsEnabled = false;
                cbRandLetters.Text = "";
            }
            else
            {
                cbRandLetters.IsEnabled = true;
                cbRandLetters.Text = "0";
            }
        }

        /// <summary>
        /// Блокировка и разблокировка возможности выбора количества выводимых букв.
        /// Система будет выбирать случайное количество букв из диапазона.
        /// </summary>
        private void RandNumbLettersRand_Click_1(object sender, RoutedEventArgs e)
        {
            // Switches between a fixed number of shown letters and a random range. The fixed count
            // is saved as "" while the range is active.
            if ((sender as CheckBox).IsChecked == true)
            {
                cbLettersShownCount.IsEnabled = false;
                cbLettersShownCount.Text = "";
                cbRandLettersRand1.IsEnabled = true;
                cbRandLettersRand2.IsEnabled = true;
            }
            else
            {
                cbLettersShownCount.IsEnabled = true;
                cbLettersShownCount.Text = "0";
                cbRandLettersRand1.IsEnabled = false;
                cbRandLettersRand2.IsEnabled = false;
            }
        }
        #endregion

    }

}
