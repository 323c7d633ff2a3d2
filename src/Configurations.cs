/*
 * Holds one game's settings in a single mutable object: a list of LetterNode items, a background
 * image path and flag, WPF colours for cards and words, numeric and string settings, plus
 * LastDictionary and Key. Each public property reads and writes its private field directly, with
 * no checks, so null, negative or out-of-order values are stored as given. ResetVisualConfig
 * restores the image and colour group, and ResetCoreConfiguration restores the counters and
 * ranges. Neither touches LetterNodeList, LastDictionary, Key or _helpLevelAdd. There is no
 * constructor, so a new instance starts with CLR defaults (0, false, null), which differ from
 * several reset values; callers wanting those values must call the reset methods.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace DictionaryGame
{
    public class Configurations
    {
        /// <summary>
        /// This has no initializer and nothing here creates it, so it stays null until a list is
        /// assigned through LetterNodeList.
        /// </summary>
        List<LetterNode> _letterNodeList;
        private string _backroundImagePath1;
        private bool _picture1;
        private bool _isRandLetterColor1;
        private System.Windows.Media.Color _backgroundColor1;
        private System.Windows.Media.Color _cardLettersColor1;
        private System.Windows.Media.Color _cardBorderColor1;
        private System.Windows.Media.Color _cardBackGroundColor1;
        private System.Windows.Media.Color _cardSelectedColor1;
        private System.Windows.Media.Color _cardSelected2Color1;
        private System.Windows.Media.Color _cardWrongColor1;
        private System.Windows.Media.Color _cardRightColor1;
        private System.Windows.Media.Color _cardHelpColor1;
        private System.Windows.Media.Color _wordLettersColor1;
        private System.Windows.Media.Color _wordBorderColor1;
        private System.Windows.Media.Color _wordForegroundColor1;
        private System.Windows.Media.Color _wordBorderSelectColor1;
        private System.Windows.Media.Color _wordMainBorderColor1;
        private System.Windows.Media.Color _wordWrongColor1;
        private System.Windows.Media.Color _wordRightColor1;
        private int _curdsNumber1;
        private bool _curdsNumberRand1;
        private string _cardsAlg1_1;
        private string _cardsAlg2_1;
        private double _splidLeft1;
        private double _splidRight1;
        private int _repeatCount1;
        private int _errorCount1;
        private int _randLetters1;
        private bool _randRandLetters1;
        private int _helpCount1;
        /// <summary>
        /// This count is kept as a string rather than an int. It is null on a fresh instance and
        /// "0" after ResetCoreConfiguration, so code parsing it must allow for both.
        /// </summary>
        private string _letterShownCount1;
        private bool _leterRandLettersEnabled1;
        private int _leterRandLettersFrom1;
        private int _leterRandLettersTo1;
        private int _leterError1;
        private int _repeatLettersCount1;
        private int _helpLevelAdd1;
        private string _lastDictionary;
        private string _key;

        /// <summary>
        /// The setter stores the caller's list reference rather than a copy, so later changes to
        /// that list show up here and the reverse.
        /// </summary>
        public List<LetterNode> LetterNodeList { get => _letterNodeList; set => _letterNodeList = value; }
        public string _backroundImagePath { get => _backroundImagePath1; set => _backroundImagePath1 = value; }
        public bool _picture { get => _picture1; set => _picture1 = value; }
        public bool _isRandLetterColor { get => _isRandLetterColor1; set => _isRandLetterColor1 = value; }
        /// <summary>
        /// Color is a value type, so the getter returns a copy. Change a colour by assigning a
        /// whole new Color here, not by editing channels of the returned value.
        /// </summary>
        public System.Windows.Media.Color _backgroundColor { get => _backgroundColor1; set => _backgroundColor1 = value; }
        public System.Windows.Media.Color _cardLettersColor { get => _cardLettersColor1; set => _cardLettersColor1 = value; }
        public System.Windows.Media.Color _cardBorderColor { get => _cardBorderColor1; set => _cardBorderColor1 = value; }
        public System.Windows.Media.Color _cardBackGroundColor { get => _cardBackGroundColor1; set => _cardBackGroundColor1 = value; }
        public System.Windows.Media.Color _cardSelectedColor { get => _cardSelectedColor1; set => _cardSelectedColor1 = value; }
        public System.Windows.Media.Color _cardSelected2Color { get => _cardSelected2Color1; set => _cardSelected2Color1 = value; }
        public System.Windows.Media.Color _cardWrongColor { get => _cardWrongColor1; set => _cardWrongColor1 = value; }
        public System.Windows.Media.Color _cardRightColor { get => _cardRightColor1; set => _cardRightColor1 = value; }
        public System.Windows.Media.Color _cardHelpColor { get => _cardHelpColor1; set => _cardHelpColor1 = value; }
        public System.Windows.Media.Color _wordLettersColor { get => _wordLettersColor1; set => _wordLettersColor1 = value; }
        public System.Windows.Media.Color _wordBorderColor { get => _wordBorderColor1; set => _wordBorderColor1 = value; }
        public System.Windows.Media.Color _wordForegroundColor { get => _wordForegroundColor1; set => _wordForegroundColor1 = value; }
        public System.Windows.Media.Color _wordBorderSelectColor { get => _wordBorderSelectColor1; set => _wordBorderSelectColor1 = value; }
        public System.Windows.Media.Color _wordMainBorderColor { get => _wordMainBorderColor1; set => _wordMainBorderColor1 = value; }
        public System.Windows.Media.Color _wordWrongColor { get => _wordWrongColor1; set => _wordWrongColor1 = value; }
        public System.Windows.Media.Color _wordRightColor { get => _wordRightColor1; set => _wordRightColor1 = value; }
        /// <summary>
        /// Like every setter in this class, this one takes any value without range checks, so
        /// limits must be enforced by the callers.
        /// </summary>
        public int _curdsNumber { get => _curdsNumber1; set => _curdsNumber1 = value; }
        public bool _curdsNumberRand { get => _curdsNumberRand1; set => _curdsNumberRand1 = value; }
        public string _cardsAlg1 { get => _cardsAlg1_1; set => _cardsAlg1_1 = value; }
        public string _cardsAlg2 { get => _cardsAlg2_1; set => _cardsAlg2_1 = value; }
        public double _splidLeft { get => _splidLeft1; set => _splidLeft1 = value; }
        public double _splidRight { get => _splidRight1; set => _splidRight1 = value; }
        public int _repeatCount { get => _repeatCount1; set => _repeatCount1 = value; }
        public int _errorCount { get => _errorCount1; set => _errorCount1 = value; }
        public int _randLetters { get => _randLetters1; set => _randLetters1 = value; }
        public bool _randRandLetters { get => _randRandLetters1; set => _randRandLetters1 = value; }
        public int _helpCount { get => _helpCount1; set => _helpCount1 = value; }
        public string _letterShownCount { get => _letterShownCount1; set => _letterShownCount1 = value; }
        public bool _leterRandLettersEnabled { get => _leterRandLettersEnabled1; set => _leterRandLettersEnabled1 = value; }
        public int _leterRandLettersFrom { get => _leterRandLettersFrom1; set => _leterRandLettersFrom1 = value; }
        public int _leterRandLettersTo { get => _leterRandLettersTo1; set => _leterRandLettersTo1 = value; }
        public int _leterError { get => _leterError1; set => _leterError1 = value; }
        public int _repeatLettersCount { get => _repeatLettersCount1; set => _repeatLettersCount1 = value; }
        public int _helpLevelAdd { get => _helpLevelAdd1; set => _helpLevelAdd1 = value; }
        /// <summary>
        /// LastDictionary and Key are left alone by both reset methods, so their values survive any
        /// reset.
        /// </summary>
        public string LastDictionary { get => _lastDictionary; set => _lastDictionary = value; }
        public string Key { get => _key; set => _key = value; }
        /// <summary>
        /// Returns the look to an empty state. default(Color) has every channel at zero, including
        /// alpha, so each colour reset here becomes fully transparent black, not white.
        /// </summary>
        public void ResetVisualConfig()
        {
            // This sets an empty string rather than null, so the path is non-null after a reset,
            // though a fresh instance still holds null.
            _backroundImagePath = "";
            _picture = false;
            _isRandLetterColor = false;
            // The fully qualified name is the same type as the Color used in the lines below
            // through the System.Windows.Media using directive.
            _backgroundColor = default(System.Windows.Media.Color);
            _cardLettersColor = default(Color);
            _cardBorderColor = default(Color);
            _cardBackGroundColor = default(Color);
            _cardSelectedColor = default(Color);
            _cardSelected2Color = default(Color);
            _cardWrongColor = default(Color);
            _cardRightColor = default(Color);
            _cardHelpColor = default(Color);
            _wordLettersColor = default(Color);
            _wordBorderColor = default(Color);
            _wordForegroundColor = default(Color);
            _wordBorderSelectColor = default(Color);
            _wordMainBorderColor = default(Color);
            _wordRightColor = default(Color);
            _wordWrongColor = default(Color);
        }
        /// <summary>
        /// This restores the counters, ranges and choice strings to set values. It leaves
        /// _helpLevelAdd and all visual settings unchanged, so a full reset needs both reset
        /// methods.
        /// </summary>
        public void ResetCoreConfiguration()
        {
            _curdsNumber = 0;
            // The reset value is true, unlike the false a fresh instance holds, so behaviour can
            // differ before and after the first reset.
            _curdsNumberRand = true;
            _cardsAlg1 = null;
            _cardsAlg2 = null;
            _splidLeft = 0;
            // After this line _splidLeft is 0 and _splidRight is 10, a span of 10, whereas a fresh
            // instance has both at 0, a span of 0.
            _splidRight = 10;
            _repeatCount = 0;
            _randLetters = 0;
            _errorCount = 0;
            _randRandLetters = false;
            _helpCount = 0;
            // The value is the string "0", not null, matching how this setting is stored as text.
            _letterShownCount = "0";
            _leterRandLettersEnabled = false;
            _leterRandLettersFrom = 0;
            _leterRandLettersTo = 0;
            _leterError = 0;
            // The reset value is 10 while a fresh instance holds 0, another case where the
            // defaults and reset values differ.
            _repeatLettersCount = 10;
        }
    }
}
