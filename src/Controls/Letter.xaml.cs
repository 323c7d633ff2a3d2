/*
 * A user control that fades itself in from fully transparent to fully opaque over one second as
 * soon as it is constructed. It starts with four public flags at defaults: "free", false, false,
 * false. setColor then colours its text and rectangle from a Configurations object. Any configured
 * colour whose alpha is zero counts as unset and is replaced by a fixed fallback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;

namespace DictionaryGame.Controls
{
    public partial class Letter : UserControl
    {
        public readonly Object Lock = new object();
        public Letter()
        {
            InitializeComponent();
            _covery = "free";
            _isRandom = false;
            _isPosted = false;
            _isCovered = false;

            // Animates Opacity from 0 to 1. Storyboard.SetTarget points the animation at this
            // instance directly, so the control needs no registered name for the storyboard to
            // find it.
            DoubleAnimation da = new DoubleAnimation(0, 1, TimeSpan.FromSeconds(1));

            Storyboard storyBoard = new Storyboard();
            storyBoard.Children.Add(da);

            Storyboard.SetTarget(da, this);

            Storyboard.SetTargetProperty(da, new PropertyPath("(Opacity)"));
            storyBoard.Begin();
        }

        public string _covery { get; set; }
        public bool _isRandom { get; set; }
        public bool _isPosted { get; set; }
        public bool _isCovered { get; set; }

        /// <summary>
        /// The letter colour is either the configured one or one derived from i. Border and fill
        /// are always taken from the configuration, or from their fallbacks.
        /// </summary>
        public void setColor(Configurations mainConfig, int i)
        {
            Random _rnd;

            if (mainConfig._isRandLetterColor == false)
            {
                if (mainConfig._wordLettersColor.A != 0)
                    PlainText.Foreground = new SolidColorBrush(mainConfig._wordLettersColor);
                else
                    PlainText.Foreground = Brushes.Black;
            }
            else
            {
                // Seeding with i makes the colour repeatable: the same i always yields the same
                // three channel values. Next(0, 200) returns 0 to 199, so Convert.ToByte never
                // overflows.
                _rnd = new Random(i);
                PlainText.Foreground = new SolidColorBrush(Color.FromArgb(255, Convert.ToByte(_rnd.Next(0, 200)), Convert.ToByte(_rnd.Next(0, 200)), Convert.ToByte(_rnd.Next(0, 200))));
            }

            // The fallback border is the opaque colour with RGB 255, 215, 0.
            if (mainConfig._wordBorderColor.A != 0)
                PlainRectangle.Stroke = new SolidColorBrush(mainConfig._wordBorderColor);
            else
                PlainRectangle.Stroke = new SolidColorBrush(Color.FromRgb(255, 215, 0));

            if (mainConfig._wordForegroundColor.A != 0)
                PlainRectangle.Fill = new SolidColorBrush(mainConfig._wordForegroundColor);
            else
                PlainRectangle.Fill = Brushes.White;

        }

    }
}
