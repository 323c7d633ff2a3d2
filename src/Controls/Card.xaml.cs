/*
 * A card control that shows text inside a filled rectangle, fades itself in when created and can
 * fade out through Hide. SetColor with one argument builds the normal brush and the selected brush
 * from a Configurations object, using built-in colours wherever a configured colour has zero
 * alpha, and paints the rectangle with the normal one. The two-argument overload then repaints it
 * as a right or wrong answer. SetSize derives the width from the text length, and the selected,
 * matched and column flags are stored values with no behaviour of their own here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace DictionaryGame.Controls
{
    /// <summary>
    /// Логика взаимодействия для Card.xaml
    /// </summary>
    public partial class Card : UserControl
    {
        /// <summary>
        /// Reads and writes the TextBlock directly, so SetSize always measures the text most
        /// recently assigned.
        /// </summary>
        public string innerText
        {
            get { return this.PlainText.Text; }
            set { this.PlainText.Text = value; }
        }
        /// <summary>
        /// The brush both SetColor overloads apply as the rectangle fill.
        /// </summary>
        private LinearGradientBrush _innerColor;
        public LinearGradientBrush innerColor
        {
            get { return _innerColor; }
            set { _innerColor = value; }
        }
        /// <summary>
        /// Built by the one-argument SetColor but never applied to the rectangle in this class.
        /// </summary>
        private LinearGradientBrush _reverseColor;
        public LinearGradientBrush reverseColor
        {
            get { return _reverseColor; }
            set { _reverseColor = value; }
        }
        private bool _isSelected;
        public bool isSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
        private bool _column;
        public bool column
        {
            get { return _column; }
            set { _column = value; }
        }
        private bool _isMatched = false;
        public bool isMatched
        {
            get { return _isMatched; }
            set { _isMatched = value; }
        }
        public Card()
        {
            InitializeComponent();
            isSelected = false;
            isMatched = false;

            // Because the fade starts in the constructor, every new card goes from opacity 0 to 1
            // over one second as soon as it is created.
            DoubleAnimation da = new DoubleAnimation(
                               0,  //From 
                               1,  //To
                               TimeSpan.FromSeconds(1)); //Over what duration

            Storyboard fadeInStoryboard = new Storyboard();
            fadeInStoryboard.Children.Add(da);
            Storyboard.SetTarget(da, this);
            Storyboard.SetTargetProperty(da, new PropertyPath(UserControl.OpacityProperty));
            fadeInStoryboard.Begin();

        }
        /// <summary>
        /// A zero alpha means "not configured". Background and selected colours then fall back to
        /// fixed defaults, while letter and border colours keep whatever the XAML sets. Every
        /// gradient runs horizontally, from the left middle to the right middle.
        /// </summary>
        public void SetColor(Configurations mainConfig)
        {
            //Настраиванем палитру карт
            if (mainConfig._cardBackGroundColor.A != 0)
                innerColor = new LinearGradientBrush(mainConfig._cardBackGroundColor, Color.FromRgb(0xFF, 0xFF, 0xFF), new Point(0, 0.5), new Point(1, 0.5));
            else
                innerColor = new LinearGradientBrush(Color.FromRgb(0x87, 0xCE, 0xFA), Color.FromRgb(0xFF, 0xFF, 0xFF), new Point(0, 0.5), new Point(1, 0.5));

            if (mainConfig._cardLettersColor.A!=0)
            PlainText.Foreground = new SolidColorBrush(mainConfig._cardLettersColor);
            if(mainConfig._cardBorderColor.A!=0)
            PlainRectangle.Stroke = new SolidColorBrush(mainConfig._cardBorderColor);
            // The selected gradient uses the configured pair only when both colours are set; if
            // either one is missing, both fallback colours are used.
            if (mainConfig._cardSelectedColor.A != 0 && mainConfig._cardSelected2Color.A != 0)
                reverseColor = new LinearGradientBrush(mainConfig._cardSelectedColor, mainConfig._cardSelected2Color, new Point(0, 0.5), new Point(1, 0.5));
            else
                reverseColor = new LinearGradientBrush(Color.FromRgb(0xAF, 0xEE, 0xEE), Color.FromRgb(0x1E, 0x8C, 0xFF), new Point(0, 0.5), new Point(1, 0.5));

            PlainRectangle.Fill = innerColor;
        }

        /// <summary>
        /// Right cards fade from the right colour (configured or green) to white. Wrong cards fade
        /// from white into the wrong colour (configured or red), so the gradient runs the other
        /// way. This overwrites innerColor, replacing the normal brush.
        /// </summary>
        public void SetColor(Configurations mainConfig, bool rightCard)
        {
            if (rightCard)
            {
                if (mainConfig._cardRightColor.A != 0)
                    innerColor = new LinearGradientBrush(mainConfig._cardRightColor, Color.FromRgb(0xFF, 0xFF, 0xFF), new Point(0, 0.5), new Point(1, 0.5));
                else
                    innerColor = new LinearGradientBrush(Color.FromRgb(0x00, 0xFF, 0x00), Color.FromRgb(0xFF, 0xFF, 0xFF), new Point(0, 0.5), new Point(1, 0.5));

            }
            else
            {
                if (mainConfig._cardWrongColor.A != 0)
                    innerColor = new LinearGradientBrush(Color.FromRgb(0xFF, 0xFF, 0xFF), mainConfig._cardWrongColor, new Point(0, 0.5), new Point(1, 0.5));
                else
                    innerColor = new LinearGradientBrush(Color.FromRgb(0xFF, 0xFF, 0xFF), Color.FromRgb(0xFF, 0x00, 0x00), new Point(0, 0.5), new Point(1, 0.5));

            }
            PlainRectangle.Fill = innerColor;
        }

        /// <summary>
        /// Uses only a target value, so opacity animates from its current level down to 0 over two
        /// seconds. The control is made transparent, not removed or collapsed.
        /// </summary>
        public void Hide()
        {
            DoubleAnimation da = new DoubleAnimation(
                             0,  //From 
                               TimeSpan.FromSeconds(2)); //Over what duration
            this.BeginAnimation(OpacityProperty, da);
        }
        /// <summary>
        /// With empty text the width is left unchanged. Otherwise "hello" (5 letters) gives 75 + 15
        /// = 90, and "elephants" (9 letters) gives 135 − 18 = 117.
        /// </summary>
        public void SetSize()
        {
            if (this.PlainText.Text == "") return;
            this.Width = (PlainText.Text.Length * 15);
            if (PlainText.Text.Length > 7)
                this.Width -= PlainText.Text.Length * 2;
            else
                this.Width += 15;
        }
    }
}
