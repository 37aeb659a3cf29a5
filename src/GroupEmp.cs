/*
 * Mutable holder of four strings, all set together by the constructor and each readable and
 * writable through its matching property.
 */
namespace WindowsFormsApplication1
{
    public class GroupEmp
    {
        /// <summary>
        /// Empty defaults are always overwritten by the constructor, so a null argument leaves the
        /// field null.
        /// </summary>
        private string cardNo = string.Empty;
        private string myName = string.Empty;
        private string timeName = string.Empty;
        private string valueName = string.Empty;

        /// <summary>
        /// Arguments are stored in order, unchecked and untrimmed.
        /// </summary>
        public GroupEmp(string scardNo, string smyName, string stimeName, string svalueName)
        {
            cardNo = scardNo;
            myName = smyName;
            timeName = stimeName;
            valueName = svalueName;
        }

        public string CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }
        public string MyName
        {
            get { return myName; }
            set { myName = value; }
        }
        public string TimeName
        {
            get { return timeName; }
            set { timeName = value; }
        }
        public string ValueName
        {
            get { return valueName; }
            set { valueName = value; }
        }
    }
}
