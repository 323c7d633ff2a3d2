/*
 * A plain data holder for one dictionary: its name, theme, chapter, a counter, the file path and
 * file name, and its list of DictNode entries. Only the node list is set on construction, to an
 * empty list. The string fields start as null and the counter starts at zero.
 */
using System.Collections.Generic;

namespace DictionaryGame {
    public class Dictionary {
        private string _dictName;
        private string _dictTheme;
        private string _dictChapter;
        private int _dictCounter;
        private string _fullFilePath;
        /// <summary>
        /// The setter replaces the list object, so any reference taken earlier keeps pointing to
        /// the old list.
        /// </summary>
        private List<DictNode> _dictNodeList;
        private string _fileName;

        public Dictionary() {
            this._dictNodeList = new List<DictNode>();
        }

        public string dictName {
            get { return _dictName; }
            set { _dictName = value; }
        }
        public string dictTheme {
            get { return _dictTheme; }
            set { _dictTheme = value; }
        }
        public string dictChapter {
            get { return _dictChapter; }
            set { _dictChapter = value; }
        }
        public int dictCounter {
            get { return _dictCounter; }
            set { _dictCounter = value; }
        }
        public string fullFilePath {
            get { return _fullFilePath; }
            set { _fullFilePath = value; }
        }
        public List<DictNode> dictNodeList {
            get { return _dictNodeList; }
            set { _dictNodeList = value; }
        }
        public string fileName {
            get { return _fileName; }
            set { _fileName = value; }
        }
    }
}
