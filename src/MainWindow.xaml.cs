using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using DictionaryGame.Controls;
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
        Random rnd = new Random();
        int rightCount;
        int wrongCount;
        Card[] selectedCards;
        List<Letter> wordLetters;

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

        /// <summary>
        /// The name, theme and chapter typed into the editor being replaced are kept in dict; the
        /// word pairs are kept already, since the grid edits dict's own list.
        /// </summary>
        void ShowEditor()
        {
            if (editor != null)
            {
                Dictionary shown = editor.GetDictionary();
                dict.dictName = shown.dictName;
                dict.dictTheme = shown.dictTheme;
                dict.dictChapter = shown.dictChapter;
            }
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
            try
            {
                dict = ReadDictionary(fileDialog.FileName);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A file that is locked or can't be read leaves the dictionary shown as it was.
                MessageBox.Show(ex.Message, "Не удалось открыть файл");
                return;
            }
            editor = null;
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
            try
            {
                using (Stream file = new FileStream(fileDialog.FileName, FileMode.Create))
                    new XmlSerializer(typeof(Dictionary)).Serialize(file, edited);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A file that is locked or can't be written is not taken as the saved dictionary.
                MessageBox.Show(ex.Message, "Не удалось сохранить файл");
                return;
            }
            dict = edited;
            conf.LastDictionary = fileDialog.FileName;
            SaveConfig();
        }

        /// <summary>
        /// The word pairs a game can use: those with both words filled in.
        /// </summary>
        List<DictNode> GamePairs()
        {
            return dict.dictNodeList.Where(n => !string.IsNullOrEmpty(n.First) && !string.IsNullOrEmpty(n.Second)).ToList();
        }

        /// <summary>
        /// The counts start from 0 when the game is entered from another screen, and go on while
        /// the same game starts again.
        /// </summary>
        void StartGame(Action screen)
        {
            MainCanvas.Children.Clear();
            if (currentScreen != screen)
            {
                rightCount = 0;
                wrongCount = 0;
                counter.Text1 = "0";
                counter.Text2 = "0";
            }
            currentScreen = screen;
        }

        void Place(UIElement element, double left, double top)
        {
            Canvas.SetLeft(element, left);
            Canvas.SetTop(element, top);
            MainCanvas.Children.Add(element);
        }

        private void Cards_Click(object sender, RoutedEventArgs e)
        {
            ShowCards();
        }

        /// <summary>
        /// Source words on the left, their translations shuffled on the right; each card's Tag is
        /// the index of its pair in the left column.
        /// </summary>
        void ShowCards()
        {
            StartGame(ShowCards);
            selectedCards = new Card[2];
            List<DictNode> pairs = GamePairs();
            // No more rows than fit on MainCanvas: a card is 30 px high, and rows are 36 px apart from y = 10.
            int count = Math.Min(pairs.Count, (int)(MainCanvas.Height - 40) / 36 + 1);
            if (conf._curdsNumberRand)
                count = count < 2 ? count : rnd.Next(2, count + 1);
            else if (conf._curdsNumber > 0 && conf._curdsNumber < count)
                count = conf._curdsNumber;
            Unsort.GetUnsorted(ref pairs);
            pairs = pairs.GetRange(0, count);
            List<DictNode> translations = new List<DictNode>(pairs);
            int[] pairOf = Unsort.GetUnsorted(ref translations);
            for (int i = 0; i < count; i++)
            {
                AddCard(pairs[i].First, false, conf._cardsAlg1, i, i);
                AddCard(translations[i].Second, true, conf._cardsAlg2, i, pairOf[i]);
            }
        }

        /// <summary>
        /// A null alignment means left for the first column and right for the second, as in
        /// ServiceOptions.
        /// </summary>
        void AddCard(string text, bool column, string alignment, int row, int pair)
        {
            Card card = new Card { innerText = text, column = column, Height = 30, Tag = pair };
            card.SetColor(conf);
            card.SetSize();
            double left = column ? 485 : 20;
            if (alignment == "algCenter")
                left += (430 - card.Width) / 2;
            else if (alignment == "algRight" || (alignment == null && column))
                left += 430 - card.Width;
            card.MouseLeftButtonDown += Card_Click;
            Place(card, left, 10 + row * 36);
        }

        /// <summary>
        /// Selects the card in its column; once both columns have one, a pair is matched and
        /// hidden, any other two are painted wrong and unselected.
        /// </summary>
        private void Card_Click(object sender, MouseButtonEventArgs e)
        {
            Card card = (Card)sender;
            if (card.isMatched) return;
            int column = card.column ? 1 : 0;
            if (selectedCards[column] != null)
            {
                selectedCards[column].isSelected = false;
                selectedCards[column].PlainRectangle.Fill = selectedCards[column].innerColor;
            }
            card.isSelected = true;
            card.PlainRectangle.Fill = card.reverseColor;
            selectedCards[column] = card;
            if (selectedCards[1 - column] == null) return;

            bool isPair = (int)selectedCards[0].Tag == (int)selectedCards[1].Tag;
            foreach (Card chosen in selectedCards)
            {
                chosen.SetColor(conf, isPair);
                chosen.isSelected = false;
                chosen.isMatched = isPair;
                if (isPair) chosen.Hide();
            }
            selectedCards = new Card[2];
            if (isPair)
                counter.Text1 = (++rightCount).ToString();
            else
                counter.Text2 = (++wrongCount).ToString();
        }

        private void Letters_Click(object sender, RoutedEventArgs e)
        {
            ShowLetters();
        }

        /// <summary>
        /// Shows a source word and, below it, its translation with some letters covered; the free
        /// letters under it hold the covered ones and extra letters from the letters table.
        /// </summary>
        void ShowLetters()
        {
            StartGame(ShowLetters);
            wordLetters = new List<Letter>();
            List<DictNode> pairs = GamePairs();
            if (conf.LetterNodeList == null || conf.LetterNodeList.Count == 0)
            {
                conf.LetterNodeList = pairs.SelectMany(n => n.Second).Where(char.IsLetter).Distinct().Select(c => new LetterNode { Letters = c.ToString(), chbs = true }).ToList();
                SaveConfig();
            }
            if (pairs.Count == 0) return;
            DictNode pair = pairs[rnd.Next(pairs.Count)];
            string word = pair.Second;
            Card prompt = new Card { innerText = pair.First, Height = 30 };
            prompt.SetColor(conf);
            prompt.SetSize();
            Place(prompt, 30, 20);

            int shown;
            if (conf._leterRandLettersEnabled)
                shown = rnd.Next(conf._leterRandLettersFrom, Math.Max(conf._leterRandLettersFrom, conf._leterRandLettersTo) + 1);
            else
                int.TryParse(conf._letterShownCount, out shown); // 0 when it isn't a number
            borderRect frame = new borderRect { Width = word.Length * 45 + 10, Height = 50 };
            if (conf._wordMainBorderColor.A != 0)
                frame.PlainRectangle.Stroke = new SolidColorBrush(conf._wordMainBorderColor);
            Place(frame, 25, 75);

            List<Letter> free = new List<Letter>();
            for (int i = 0; i < word.Length; i++)
            {
                Letter letter = NewLetter(word[i].ToString());
                letter.setColor(conf, i);
                wordLetters.Add(letter);
                Place(letter, 30 + i * 45, 80);
                if (i < shown) continue;
                letter._isCovered = true;
                letter.PlainText.Visibility = Visibility.Hidden;
                free.Add(NewLetter(letter.PlainText.Text));
            }
            List<LetterNode> offered = conf.LetterNodeList.Where(n => n.chbs).ToList();
            int extras = conf._randRandLetters ? rnd.Next(0, word.Length + 1) : conf._randLetters;
            for (int i = 0; i < extras && offered.Count > 0; i++)
            {
                Letter extra = NewLetter(offered[rnd.Next(offered.Count)].Letters);
                extra._isRandom = true;
                free.Add(extra);
            }
            free = free.OrderBy(l => rnd.Next()).ToList();
            for (int i = 0; i < free.Count; i++)
            {
                free[i].setColor(conf, i);
                free[i].MouseLeftButtonDown += Letter_Click;
                Place(free[i], 30 + i % 19 * 45, 160 + i / 19 * 50);
            }
        }

        Letter NewLetter(string text)
        {
            Letter letter = new Letter { Width = 40, Height = 40 };
            letter.PlainText.Text = text;
            letter.PlainText.FontSize = 24;
            letter.PlainText.TextAlignment = TextAlignment.Center;
            return letter;
        }

        /// <summary>
        /// A free letter that is the first covered letter of the word opens it; any other is a
        /// wrong attempt. Once the word is open, further clicks are ignored.
        /// </summary>
        private void Letter_Click(object sender, MouseButtonEventArgs e)
        {
            Letter free = (Letter)sender;
            Letter slot = wordLetters.FirstOrDefault(l => l._isCovered);
            if (slot == null) return;
            if (free.PlainText.Text != slot.PlainText.Text)
            {
                free.PlainRectangle.Stroke = new SolidColorBrush(conf._wordWrongColor.A != 0 ? conf._wordWrongColor : Colors.Red);
                counter.Text2 = (++wrongCount).ToString();
                return;
            }
            slot._isCovered = false;
            slot.PlainText.Visibility = Visibility.Visible;
            free._isPosted = true;
            MainCanvas.Children.Remove(free);
            if (wordLetters.Any(l => l._isCovered)) return;
            foreach (Letter letter in wordLetters)
                letter.PlainRectangle.Stroke = new SolidColorBrush(conf._wordRightColor.A != 0 ? conf._wordRightColor : Colors.Green);
            counter.Text1 = (++rightCount).ToString();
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
