/*
 * Holds one word pair; the editor grid binds its two columns to First and Second by property name.
 */
namespace DictionaryGame
{
    public class DictNode
    {
        string first;
        public string First 
        { 
            get { return first; }
            set { first = value; } 
        }
        string second;
        public string Second 
        { 
            get { return second; }
            set { second = value; } 
        }

        public DictNode()
        {

        }


    }

}
