namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications {
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// event data for notify connected clients of committed changes
    /// </summary>
    [System.Serializable]
    public class TransactionCommittedArgs {

        /// <summary>
        /// Defaults to true so that a constructor which does not pass a flag still reports a
        /// commit.
        /// </summary>
        public bool Committed = true;

        private readonly List<PropertyUpdateArgs> _propertyUpdates;
        /// <summary>
        /// Used when the changes are also supplied in order of occurrence. allArgs is what
        /// ContainsData and AllUpdatesInSequenceOfOccurrence read. Any list may be null, and null
        /// is passed through unchanged.
        /// </summary>
        internal TransactionCommittedArgs(
            bool committed
            , List<PropertyUpdateArgs> propertyUpdates
            , List<DictionaryAddedArgs> dictionaryAdded
            , List<DictionaryClearedArgs> dictionaryCleared
            , List<DictionaryRemovedArgs> dictionaryRemoved
            , List<ListAddedArgs> listAdded
            , List<ListClearedArgs> listCleared
            , List<ListMovedArgs> listMoved
            , List<ListRemovedArgs> listRemoved
            , List<ListSwappedArgs> listSwapped
            , List<SetAddedArgs> setAdded
            , List<SetClearedArgs> setCleared
            , List<SetRemovedArgs> setRemoved
            , List<NotificationBaseArgs> allArgs
            , string userAccountName) {

            this.Committed = committed;
            // The caller's lists are stored as given, so later changes to them show through the
            // accessors and in ToString.
            _propertyUpdates = propertyUpdates;
            _dictionaryAdded = dictionaryAdded;
            _dictionaryCleared = dictionaryCleared;
            _dictionaryRemoved = dictionaryRemoved;
            _listAdded = listAdded;
            _listCleared = listCleared;
            _listMoved = listMoved;
            _listRemoved = listRemoved;
            _listSwapped = listSwapped;
            _setAdded = setAdded;
            _setCleared = setCleared;
            _setRemoved = setRemoved;
            _allArgs = allArgs;
            UserAccountName = userAccountName;
        }

        /// <summary>
        /// Same as the constructor above, but without an ordered list, so consumers have only the
        /// typed lists to work from.
        /// </summary>
        internal TransactionCommittedArgs(
            bool committed
            , List<PropertyUpdateArgs> propertyUpdates
            , List<DictionaryAddedArgs> dictionaryAdded
            , List<DictionaryClearedArgs> dictionaryCleared
            , List<DictionaryRemovedArgs> dictionaryRemoved
            , List<ListAddedArgs> listAdded
            , List<ListClearedArgs> listCleared
            , List<ListMovedArgs> listMoved
            , List<ListRemovedArgs> listRemoved
            , List<ListSwappedArgs> listSwapped
            , List<SetAddedArgs> setAdded
            , List<SetClearedArgs> setCleared
            , List<SetRemovedArgs> setRemoved
            , string userAccountName) {

            this.Committed = committed;
            _propertyUpdates = propertyUpdates;
            _dictionaryAdded = dictionaryAdded;
            _dictionaryCleared = dictionaryCleared;
            _dictionaryRemoved = dictionaryRemoved;
            _listAdded = listAdded;
            _listCleared = listCleared;
            _listMoved = listMoved;
            _listRemoved = listRemoved;
            _listSwapped = listSwapped;
            _setAdded = setAdded;
            _setCleared = setCleared;
            _setRemoved = setRemoved;
            // _allArgs is left null here, so AllUpdatesInSequenceOfOccurrence returns null and
            // ContainsData relies on the typed lists.
            _allArgs = null;
            UserAccountName = userAccountName;
        }

        /// <summary>
        /// For tests creation only
        /// </summary>
        internal TransactionCommittedArgs(List<PropertyUpdateArgs> propertyUpdates, List<ListAddedArgs> listAdded, List<ListRemovedArgs> listRemoved
            , List<ObjectCreatedArgs> createdArgs, List<ObjectDeletedArgs> deletdArgs, List<NotificationBaseArgs> allArgs, string userAccountName) {
            // Committed is not set here and keeps its default of true. The dictionary, set, clear,
            // move and swap lists stay null, so their accessors return null, not empty sequences.
            _propertyUpdates = propertyUpdates;
            _listAdded = listAdded;
            _listRemoved = listRemoved;
            _createdObjects = createdArgs;
            _deletedObjects = deletdArgs;
            _allArgs = allArgs;
            UserAccountName = userAccountName;
        }

        readonly List<ListAddedArgs> _listAdded;
        readonly List<ListClearedArgs> _listCleared;
        readonly List<ListMovedArgs> _listMoved;
        readonly List<ListRemovedArgs> _listRemoved;
        readonly List<ListSwappedArgs> _listSwapped;

        readonly List<DictionaryAddedArgs> _dictionaryAdded;
        readonly List<DictionaryClearedArgs> _dictionaryCleared;
        readonly List<DictionaryRemovedArgs> _dictionaryRemoved;

        readonly List<SetAddedArgs> _setAdded;
        readonly List<SetClearedArgs> _setCleared;
        readonly List<SetRemovedArgs> _setRemoved;

        /// <summary>
        /// ContainsData reads this list and the typed lists, so a change counts as data even if the
        /// caller did not place it here.
        /// </summary>
        readonly List<NotificationBaseArgs> _allArgs;
        /// <summary>
        /// Only the test constructor sets the created and deleted lists; with the other two
        /// constructors ObjectCreates and ObjectDeletes return null.
        /// </summary>
        readonly List<ObjectCreatedArgs> _createdObjects;
        readonly List<ObjectDeletedArgs> _deletedObjects;

        /// <summary>
        /// Whether any notification in sequence of occurrence is present
        /// </summary>
        public bool ContainsData => this._allArgs?.Count > 0
            || _propertyUpdates?.Count > 0
            || _dictionaryAdded?.Count > 0
            || _dictionaryCleared?.Count > 0
            || _dictionaryRemoved?.Count > 0
            || _listAdded?.Count > 0
            || _listCleared?.Count > 0
            || _listMoved?.Count > 0
            || _listRemoved?.Count > 0
            || _listSwapped?.Count > 0
            || _setAdded?.Count > 0
            || _setCleared?.Count > 0
            || _setRemoved?.Count > 0
            || _createdObjects?.Count > 0
            || _deletedObjects?.Count > 0;

        /// <summary>
        /// Notification to Propagate of property occurrence
        /// </summary>
        public IEnumerable<PropertyUpdateArgs> PropertyUpdates => _propertyUpdates;

        /// <summary>
        /// Notification to Propagate of dictionary key/value pair occurrence
        /// </summary>
        public IEnumerable<DictionaryAddedArgs> DictionaryAdds => _dictionaryAdded;

        /// <summary>
        /// Notification to Propagate of dictionary cleared occurrence
        /// </summary>
        public IEnumerable<DictionaryClearedArgs> DictionaryClears => _dictionaryCleared;

        /// <summary>
        /// Notification to Propagate of dictionary removed occurrence
        /// </summary>
        public IEnumerable<DictionaryRemovedArgs> DictionaryRemoves => _dictionaryRemoved;

        /// <summary>
        /// Notification to Propagate of list item occurrence
        /// </summary>
        public IEnumerable<ListAddedArgs> ListAdds => _listAdded;

        /// <summary>
        /// Notification to Propagate of list cleared occurrence
        /// </summary>
        public IEnumerable<ListClearedArgs> ListClears => _listCleared;

        /// <summary>
        /// Notification to Propagate of list item move of index-based occurrence
        /// </summary>
        public IEnumerable<ListMovedArgs> ListMoves => _listMoved;

        /// <summary>
        /// Notification to Propagate of list removed occurrence
        /// </summary>
        public IEnumerable<ListRemovedArgs> ListRemoves => _listRemoved;

        /// <summary>
        /// Notification to Propagate of list items swap of index-based occurrence
        /// </summary>
        public IEnumerable<ListSwappedArgs> ListSwaps => _listSwapped;

        /// <summary>
        /// Notification to Propagate of set item occurrence
        /// </summary>
        public IEnumerable<SetAddedArgs> SetAdds => _setAdded;

        /// <summary>
        /// Notification to Propagate of set cleared occurrence
        /// </summary>
        public IEnumerable<SetClearedArgs> SetClears => _setCleared;

        /// <summary>
        /// Notification to Propagate of set removed occurrence
        /// </summary>
        public IEnumerable<SetRemovedArgs> SetRemoves => _setRemoved;

        /// <summary>
        /// Notification to Propagate of occurrence cross all members for notifications for all clients in the sequence of occurrence
        /// </summary>
        public IEnumerable<NotificationBaseArgs> AllUpdatesInSequenceOfOccurrence => this._allArgs;

        /// <summary>
        /// Notification to Propagate of object created occurrence
        /// </summary>
        public IEnumerable<ObjectCreatedArgs> ObjectCreates => this._createdObjects;

        /// <summary>
        /// Notification to Propagate of object deleted occurrence
        /// </summary>
        public IEnumerable<ObjectDeletedArgs> ObjectDeletes => this._deletedObjects;

        /// <summary>
        /// The user's account name for the notificted commited transaction that occured
        /// </summary>
        public string UserAccountName { get; }

        /// <summary>
        /// Text summary of the committed changes
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            // Any exception while formatting is swallowed and the text built so far is returned,
            // so logging never throws. For example, if a Log call fails on the list-added entries,
            // the result holds only the sections before it.
            try {
                // Committed is always written, so the result is never empty, even when every list
                // is null or empty.
                sb.AppendFormatSafeLine("Committed:{0}, ", Committed);
                // The null-conditional Count is null for a null list, and null > 0 is false, so
                // null and empty lists are both left out of the summary.
                if (_propertyUpdates?.Count > 0) { sb.AppendFormatSafeLine("PropertyUpdates:{0}, ", _propertyUpdates.Log()); }

                if (_dictionaryAdded?.Count > 0) { sb.AppendFormatSafeLine("DictionaryAdded:{0}, ", _dictionaryAdded.Log()); }
                if (_dictionaryCleared?.Count > 0) { sb.AppendFormatSafeLine("DictionaryCleared:{0}, ", _dictionaryCleared.Log()); }
                if (_dictionaryRemoved?.Count > 0) { sb.AppendFormatSafeLine("DictionaryRemoved:{0}, ", _dictionaryRemoved.Log()); }

                if (_listAdded?.Count > 0) { sb.AppendFormatSafeLine("ListAdded:{0}, ", _listAdded.Log()); }
                if (_listCleared?.Count > 0) { sb.AppendFormatSafeLine("ListCleared:{0}, ", _listCleared.Log()); }
                if (_listMoved?.Count > 0) { sb.AppendFormatSafeLine("ListMoved:{0}, ", _listMoved.Log()); }
                if (_listRemoved?.Count > 0) { sb.AppendFormatSafeLine("ListRemoved:{0}, ", _listRemoved.Log()); }
                if (_listSwapped?.Count > 0) { sb.AppendFormatSafeLine("ListSwapped:{0}, ", _listSwapped.Log()); }

                if (_setAdded?.Count > 0) { sb.AppendFormatSafeLine("SetAdded:{0}, ", _setAdded.Log()); }
                if (_setCleared?.Count > 0) { sb.AppendFormatSafeLine("SetCleared:{0}, ", _setCleared.Log()); }
                if (_setRemoved?.Count > 0) { sb.AppendFormatSafeLine("SetRemoved:{0}, ", _setRemoved.Log()); }

                if (_createdObjects?.Count > 0) { sb.AppendFormatSafeLine("CreatedObjects:{0}, ", _createdObjects.Log()); }
                // This section has no trailing separator. When it is absent, the text ends with
                // the ", " of the last section that was written.
                if (_deletedObjects?.Count > 0) { sb.AppendFormatSafeLine("DeletedObjects:{0}", _deletedObjects.Log()); }
            }
            catch {
            }
            return sb.ToString();
        }
    }
}
