namespace DictionaryGame
{
    /// <summary>
    /// One row of the letters table: a letter and whether it may be offered in the letters game.
    /// </summary>
    public class LetterNode
    {
        string letters;
        public string Letters
        {
            get { return letters; }
            set { letters = value; }
        }
        bool _chbs;
        public bool chbs
        {
            get { return _chbs; }
            set { _chbs = value; }
        }
    }
}
