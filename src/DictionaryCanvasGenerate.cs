/*
 * Builds a dictionary editor panel and adds it to a given canvas. The panel has a grid bound to
 * the dictionary's own word-pair list, text boxes for name, theme, chapter and word count, a
 * button that swaps the two words of every pair, and a button that loads a text file into a rich
 * text viewer. Generate must run first, because it sets every field that the handlers and
 * GetDictionary read. Grid edits and swaps change the incoming list object itself, and
 * GetDictionary hands that same list back.
 */
using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using DataGrid = System.Windows.Controls.DataGrid;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Resources;
using System.Windows.Data;

namespace DictionaryGame
{
    class DictionaryCanvasGenerate
    {
        TextBox dictCountTb;
        /// <summary>
        /// The same list object as the incoming Dictionary's node list, not a copy. Grid edits, the
        /// swap button and GetDictionary all act on it.
        /// </summary>
        List<DictNode> dictList;
        Canvas DictionaryCanvas;
        TextBox dictNameTb;
        TextBox dictThemeTb;
        TextBox dictChapterTb;
        DataGrid DictWordsDg;  
        /// <summary>
        /// Only shows the text of a loaded file; GetDictionary never reads it back.
        /// </summary>
        FsRichTextBox rtb;

        /// <summary>
        /// Each call builds a new panel and points the fields at the new controls. An earlier panel
        /// is not removed from MainCanvas.
        /// </summary>
        public void Generate(Canvas MainCanvas, Dictionary Dict)
        {
            dictList = Dict.dictNodeList;
            // No Canvas.Left or Canvas.Top is set on any child, so each control's left and top
            // margins act as its coordinates on this fixed 895 by 545 canvas.
            DictionaryCanvas = new Canvas { Margin = new Thickness(20, 20, 20, 20), };
            // Both points share x = 0.7, so the gradient runs straight down, from pale cream at
            // the top to yellow at the bottom.
            LinearGradientBrush backGr = new LinearGradientBrush(Color.FromRgb(255, 255, 240), Color.FromRgb(255, 230, 120), new System.Windows.Point(0.7, 0), new System.Windows.Point(0.7, 1));
            DictionaryCanvas.Background = backGr;
            SolidColorBrush blueBrush = new SolidColorBrush() { Color = Color.FromRgb(0, 176, 240) };
            DictionaryCanvas.Width = 895;
            DictionaryCanvas.Height = 545;

            Label nameLabel = new Label() { Content = "Название словаря", FontSize = 16, FontWeight = FontWeights.Medium, Foreground = blueBrush, Margin = new Thickness(450, 50, 0, 0) };
            DictionaryCanvas.Children.Add(nameLabel);

            dictNameTb = new TextBox() { Margin = new Thickness(660, 55, 0, 0), Width = 220, Text = Dict.dictName, Background = new LinearGradientBrush(Color.FromRgb(135, 206, 250), Color.FromRgb(255, 255, 255), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1)) };
            DictionaryCanvas.Children.Add(dictNameTb);

            Label dictGrLabel = new Label() { Content = "Редактор словаря", Margin = new Thickness(350, 5, 0, 0), FontSize = 20, Foreground = Brushes.Blue, FontWeight = FontWeights.Bold };
            DictionaryCanvas.Children.Add(dictGrLabel);

            // With AutoGenerateColumns off, only the two columns added below appear. Together with
            // IsReadOnly false, this lets the user edit cells in place.
            DictWordsDg = new DataGrid
            {
                AutoGenerateColumns = false,
                Margin = new Thickness(10, 50, 0, 0),
                Width = 335,
                Height = 420,
                IsReadOnly = false,
                Background = new LinearGradientBrush(Color.FromRgb(255, 255, 240), Color.FromRgb(255, 230, 120), new System.Windows.Point(0.3, 0), new System.Windows.Point(0.3, 1)),
                RowBackground = new LinearGradientBrush(Color.FromRgb(135, 206, 250), Color.FromRgb(255, 255, 255), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1)),
                AlternatingRowBackground = new LinearGradientBrush(Color.FromRgb(255, 255, 240), Color.FromRgb(255, 230, 120), new System.Windows.Point(0.3, 0), new System.Windows.Point(0.3, 1))
            };
            // The binding path is a property name looked up at run time. If DictNode.First is
            // renamed, the column goes blank with no compile error.
            DataGridTextColumn firstColumn = new DataGridTextColumn { Header = "Исходные слова", Binding = new Binding("First"), Width = 155 };
            DictWordsDg.Columns.Add(firstColumn);
            DataGridTextColumn secondColumn = new DataGridTextColumn { Header = "Слова перевода", Binding = new Binding("Second"), Width = 155 };
            DictWordsDg.Columns.Add(secondColumn);
            // Binding to the list lets cell edits write straight into its nodes. Because DictNode
            // has a public parameterless constructor, the grid can also offer a new-item row that
            // adds nodes to this list.
            DictWordsDg.ItemsSource = dictList;
            // The count box is filled when the editor is built and again when a row edit ends.
            DictWordsDg.RowEditEnding += DictWordsDg_RowEditEnding;
            DictionaryCanvas.Children.Add(DictWordsDg);

            Label themeLabel = new Label() { Content = "Тема", FontSize = 16, FontWeight = FontWeights.Medium, Foreground = blueBrush, Margin = new Thickness(450, 75, 0, 0) };
            
            DictionaryCanvas.Children.Add(themeLabel);
            dictThemeTb = new TextBox() { Margin = new Thickness(660, 80, 0, 0), Width = 220, Background = new LinearGradientBrush(Color.FromRgb(135, 206, 250), Color.FromRgb(255, 255, 255), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1)), Text = Dict.dictTheme };
            DictionaryCanvas.Children.Add(dictThemeTb);

            Label chapterLabel = new Label() { Content = "Раздел", FontSize = 16, FontWeight = FontWeights.Medium, Foreground = blueBrush, Margin = new Thickness(450, 100, 0, 0) };
            
            DictionaryCanvas.Children.Add(chapterLabel);
            dictChapterTb = new TextBox() { Margin = new Thickness(660, 105, 0, 0), Width = 220, Background = new LinearGradientBrush(Color.FromRgb(135, 206, 250), Color.FromRgb(255, 255, 255), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1)), Text = Dict.dictChapter };
            DictionaryCanvas.Children.Add(dictChapterTb);

            Label countLabel = new Label() { Content = "Количество слов", FontSize = 16, FontWeight = FontWeights.Medium, Foreground = blueBrush, Margin = new Thickness(450, 125, 0, 0) };
            
            DictionaryCanvas.Children.Add(countLabel);
            dictCountTb = new TextBox() { Margin = new Thickness(660, 130, 0, 0), Width = 220, Background = new LinearGradientBrush(Color.FromRgb(135, 206, 250), Color.FromRgb(255, 255, 255), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1)) };
            DictionaryCanvas.Children.Add(dictCountTb);
            // Set once here. Afterwards only a row edit refreshes it, which is enough because the
            // swap button never changes the count.
            dictCountTb.Text = dictList.Count.ToString();


            // The style is looked up by key in the application resources. A missing key gives
            // null, and the button then keeps its default look.
            ToggleButton dictReverseButton = new ToggleButton { Margin = new Thickness(147, 490, 0, 0), Width = 50, Height = 20, FontWeight = FontWeights.Light, Style = System.Windows.Application.Current.Resources["MyToggleButtonArrows"] as Style, };
            dictReverseButton.Click += dictReverseButton_Click;
            DictionaryCanvas.Children.Add(dictReverseButton);

            ToggleButton dictTextSourceButton = new ToggleButton { Margin = new Thickness(385, 85, 0, 0), Width = 30, Height = 40, FontSize = 18, Style = System.Windows.Application.Current.Resources["MyToggleButtonDots"] as Style };
            dictTextSourceButton.Click += dictTextSourceButton_Click;
            DictionaryCanvas.Children.Add(dictTextSourceButton);

            // The nested initializer on TextBox sets Background on the viewer's existing inner
            // text box; it does not assign a new one.
            rtb = new FsRichTextBox() { Margin = new Thickness(350, 160, 0, 0), Width = 540, Height = 357, Background = backGr, TextBox = { Background = new LinearGradientBrush(Color.FromRgb(255, 255, 255), Color.FromRgb(200, 240, 255), new System.Windows.Point(0.9, 0), new System.Windows.Point(0.9, 1)) } };
            DictionaryCanvas.Children.Add(rtb);




            // The panel is attached only after all its children exist, so it appears complete.
            MainCanvas.Children.Add(DictionaryCanvas);
        }

        private void dictTextSourceButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".vcl";
            openFileDialog.Filter = "Словари (*.vcl;*.txt)|*.vcl;*.txt;|All files (*.*)|*.*";
            // ShowDialog returns a nullable bool, so both a cancel (false) and null skip loading.
            if (openFileDialog.ShowDialog() == true)
            {
                string path = openFileDialog.FileName;
                string[] lines;
                try
                {
                    // Reading the whole file at once splits it on any standard line break.
                    lines = File.ReadAllLines(path);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // A file that is locked or can't be read leaves the viewer as it was.
                    MessageBox.Show(ex.Message, "Не удалось открыть файл");
                    return;
                }

                FlowDocument fDocument = new FlowDocument();
                string text = "";
                foreach (string line in lines)
                {
                    // Rejoins the lines with "\n". For example, lines "cat" and "dog" become
                    // "cat\ndog\n", which normalizes line breaks and always leaves a trailing
                    // newline.
                    text += line + "\n";
                }
                // All text goes into one Paragraph with one Run, and the new document replaces the
                // previous one entirely.
                fDocument.Blocks.Add(new Paragraph(new Run(text)));

                rtb.TextBox.Document = fDocument;

            }

        }

        /// <summary>
        /// Swaps the two words of every pair in place, so a second press restores the original
        /// order. The toggle's checked state is never read.
        /// </summary>
        private void dictReverseButton_Click(object sender, RoutedEventArgs e)
        {
            
            foreach (var item in dictList)
            {
                string temp = item.First;
                item.First = item.Second;
                item.Second = temp;
            }
            // Neither List nor DictNode raises change notifications, so the grid must be told to
            // re-read its items. Without this call, the swapped words would not show.
            DictWordsDg.Items.Refresh();

        }

        /// <summary>
        /// If Generate has not run, this returns a fresh Dictionary with nothing set. Otherwise it
        /// reads the text boxes at call time. dictCounter comes from the list itself, so any text
        /// typed into the count box is ignored.
        /// </summary>
        public Dictionary GetDictionary()
        {

            Dictionary dict = new Dictionary();
            if (DictionaryCanvas != null)
            {
                dict.dictName = dictNameTb.Text;
                dict.dictTheme = dictThemeTb.Text;
                dict.dictChapter = dictChapterTb.Text;
                dict.dictNodeList = dictList;
                dict.dictCounter = dictList.Count;
            }
            return dict;
        }

        /// <summary>
        /// Recounts the list after each row edit, so pairs added through the grid's new-item row
        /// show up in the count box.
        /// </summary>
        private void DictWordsDg_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            dictCountTb.Text = dictList.Count.ToString();
        }

    }
}
