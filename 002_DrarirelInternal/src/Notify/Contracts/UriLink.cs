/*
 * Pairs a text with a link as two unchecked strings; PostNotification carries one as its Link, and
 * both stay null until set.
 */
namespace Drarirel.Internal.Notify.Contracts
{
public class UriLink
    {
        private string _text;
        private string _link;

     
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

     
        public string Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }
    }
}
