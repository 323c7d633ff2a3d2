/*
 * A user control that exposes LabelColor, Text1 and Text2 as plain properties and implements
 * INotifyPropertyChanged so that bindings refresh when they change. Each setter stores the new
 * value and then raises PropertyChanged with its own property name. It raises the event even when
 * the new value equals the old one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Media;


namespace DictionaryGame
{
    /// <summary>
    /// Interaction logic for Counter.xaml
    /// </summary>
    public partial class Counter : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// За изпращане на съобщения до Binding-а.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName = "")
        {
            // The event is null while no handler has subscribed, so it is only invoked after this
            // check. Called with the default empty name, WPF bindings treat the notification as
            // meaning every property changed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        Brush _labelColor;
        private string _text1;
        private string _text2;

        public Counter()
        {
            this.InitializeComponent();
        }

        public Brush LabelColor
        {
            get { return _labelColor; }
            set
            {
                _labelColor = value;
                // The string passed here must match the property name exactly. Otherwise bound
                // elements are not refreshed.
                NotifyPropertyChanged("LabelColor");
            }
        }

        public string Text1
        {
            get { return _text1; }
            set
            {
                _text1 = value;
                NotifyPropertyChanged("Text1");
            }
        }

        public string Text2
        {
            get { return _text2; }
            set
            {
                _text2 = value;
                NotifyPropertyChanged("Text2");
            }
        }

    }
}
