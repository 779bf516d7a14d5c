/*
 * Request contract for posting a notification. It carries a title, message, precedence and tag
 * text as strings, plus an optional UriLink, a list of user strings, the action links and a
 * numeric reference id. Each member is a field-backed property with no checks. Strings and lists
 * stay null and ReferenceId stays 0 until assigned.
 */
using System.Collections.Generic;
using Drarirel.Internal.Notify.Contracts;

namespace Drarirel.Internal.NotifyWeb.Contracts
{
    public class PostNotification
    {
        private string _message;
        private string _title;
        private string _precedence;
        /// <summary>
        /// Link and ActionLinks reuse UriLink and ActionLinksHeader from the Notify contracts, so
        /// changes to those classes also change the shape of this payload.
        /// </summary>
        private UriLink _link;
        private IList<string> _usersList;
        private IList<ActionLinksHeader> _actionLinks;

        private int _referenceId;
        private string _tagText;

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public string Precedence
        {
            get
            {
                return _precedence;
            }
            set
            {
                _precedence = value;
            }
        }

     
        public UriLink Link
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

        /// <summary>
        /// The setter keeps the caller's list instance, so edits made to that list after assignment
        /// are visible through this property.
        /// </summary>
        public IList<string> UsersList
        {
            get
            {
                return _usersList;
            }
            set
            {
                _usersList = value;
            }
        }

        public IList<ActionLinksHeader> ActionLinks
        {
            get
            {
                return _actionLinks;
            }
            set
            {
                _actionLinks = value;
            }
        }

        public int ReferenceId
        {
            get
            {
                return _referenceId;
            }
            set
            {
                _referenceId = value;
            }
        }

        public string TagText
        {
            get
            {
                return _tagText;
            }
            set
            {
                _tagText = value;
            }
        }
    }
}
