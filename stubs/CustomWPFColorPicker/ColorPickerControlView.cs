// Stand-in for the ColorPickerControlView of the CustomWPFColorPicker library, which no registry
// here serves: a swatch of CurrentColor; a click opens a small R, G, B dialog, and OK puts the
// chosen colour into CurrentColor.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomWPFColorPicker
{
    public class ColorPickerControlView : UserControl
    {
        readonly Rectangle swatch = new Rectangle { Width = 40, Height = 18, Stroke = Brushes.Gray };
        SolidColorBrush currentColor = new SolidColorBrush();

        public ColorPickerControlView()
        {
            Content = swatch;
            swatch.Fill = currentColor;
            MouseLeftButtonUp += (s, e) => ShowColorDialog();
        }

        /// <summary>
        /// The swatch paints this brush itself, so a colour set on it in place shows at once.
        /// </summary>
        public SolidColorBrush CurrentColor
        {
            get { return currentColor; }
            set { currentColor = value; swatch.Fill = value; }
        }

        void ShowColorDialog()
        {
            SolidColorBrush preview = new SolidColorBrush(Color.FromRgb(CurrentColor.Color.R, CurrentColor.Color.G, CurrentColor.Color.B));
            StackPanel panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new Rectangle { Height = 40, Fill = preview, Stroke = Brushes.Gray });
            Slider[] rgb = new Slider[3];
            byte[] start = { preview.Color.R, preview.Color.G, preview.Color.B };
            for (int i = 0; i < 3; i++)
            {
                rgb[i] = new Slider { Minimum = 0, Maximum = 255, Width = 255, Value = start[i], Margin = new Thickness(0, 4, 0, 0) };
                rgb[i].ValueChanged += (s, e) => preview.Color = Color.FromRgb((byte)rgb[0].Value, (byte)rgb[1].Value, (byte)rgb[2].Value);
                panel.Children.Add(rgb[i]);
            }
            Button ok = new Button { Content = "OK", Width = 80, Margin = new Thickness(4) };
            Button cancel = new Button { Content = "Отмена", Width = 80, Margin = new Thickness(4), IsCancel = true };
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            panel.Children.Add(buttons);

            Window dialog = new Window { Title = "Цвет", Content = panel, SizeToContent = SizeToContent.WidthAndHeight, ResizeMode = ResizeMode.NoResize, Owner = Window.GetWindow(this), WindowStartupLocation = WindowStartupLocation.CenterOwner };
            DialogResult result = DialogResult.Cancel;
            ok.Click += (s, e) => { result = DialogResult.Ok; dialog.Close(); };
            dialog.Closed += (s, e) => OnDialogClosed(new DialogEventArgs { DialogResult = result, SelectedColor = preview });
            dialog.ShowDialog();
        }

        void OnDialogClosed(DialogEventArgs e)
        {
            if (e.DialogResult == DialogResult.Ok)
                CurrentColor.Color = e.SelectedColor.Color;
        }
    }
}
