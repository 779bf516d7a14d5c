/*
 * Plain data contracts for the actions attached to a notification. An ActionLinksHeader holds one
 * action's text and link, the ids of its application and notification, and a list of
 * ActionLinksDetail entries. Each detail describes one property of that action: display name,
 * control types, sort position, value and data source. Both classes only store what callers assign
 * and do no validation. The header and its details point at each other, but neither side updates
 * the other.
 */
using System.Collections.Generic;

namespace Drarirel.Internal.Notify.Contracts
{
/// <summary>
/// Shares the ActionLinkId field with ActionLinksHeader, and nothing here checks that the two
/// values agree with the header the detail sits in.
/// </summary>
public class ActionLinksDetail
    {
        private int _actionLinkPropertyId;
        private int _actionLinkId;
        private string _displayName;
        private string _propertyName;
        private string _controlType;
        private string _controlTypeApi;
        private int _sortId;
        /// <summary>
        /// Value and DataSource are typed object, so any value can be stored and readers must cast
        /// it themselves; both stay null until set.
        /// </summary>
        private object _value;
        private object _dataSource;
        /// <summary>
        /// Setting this back-reference does not add the detail to the header's ActionLinksDetails,
        /// and adding the detail to that list does not set this field.
        /// </summary>
        private ActionLinksHeader _actionLinksHeader;
       
        public int ActionLinkPropertyId
        {
            get
            {
                return _actionLinkPropertyId;
            }
            set
            {
                _actionLinkPropertyId = value;
            }
        }

        public int ActionLinkId
        {
            get
            {
                return _actionLinkId;
            }
            set
            {
                _actionLinkId = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }

        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }

        public string ControlType
        {
            get
            {
                return _controlType;
            }
            set
            {
                _controlType = value;
            }
        }


        public string ControlTypeApi
        {
            get
            {
                return _controlTypeApi;
            }
            set
            {
                _controlTypeApi = value;
            }
        }

       
        /// <summary>
        /// Only stored here; nothing in this code orders details by it.
        /// </summary>
        public int SortId
        {
            get
            {
                return _sortId;
            }
            set
            {
                _sortId = value;
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public object DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
            }
        }

        public ActionLinksHeader ActionLinksHeader
        {
            get
            {
                return _actionLinksHeader;
            }
            set
            {
                _actionLinksHeader = value;
            }
        }
    }

/// <summary>
/// One action offered with a notification, keyed by ActionLinkId and tied to its application and
/// notification by their ids.
/// </summary>
public class ActionLinksHeader
    {
        private int _actionLinkId;
        private int _applicationId;
        private int _notificationId;
        private string _actionText;
        private string _actionLink;
        /// <summary>
        /// Starts null, not empty, so check before enumerating; the setter keeps the caller's list
        /// instance, so later edits to that list show through here.
        /// </summary>
        private IList<ActionLinksDetail> _actionLinksDetails;


        public int ActionLinkId
        {
            get
            {
                return _actionLinkId;
            }
            set
            {
                _actionLinkId = value;
            }
        }

        public int ApplicationId
        {
            get
            {
                return _applicationId;
            }
            set
            {
                _applicationId = value;
            }
        }

        public int NotificationId
        {
            get
            {
                return _notificationId;
            }
            set
            {
                _notificationId = value;
            }
        }

        public string ActionText
        {
            get
            {
                return _actionText;
            }
            set
            {
                _actionText = value;
            }
        }

        public string ActionLink
        {
            get
            {
                return _actionLink;
            }
            set
            {
                _actionLink = value;
            }
        }

        public IList<ActionLinksDetail> ActionLinksDetails
        {
            get
            {
                return _actionLinksDetails;
            }
            set
            {
                _actionLinksDetails = value;
            }
        }

    }
}
