using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// CommitNotification type.
    /// </summary>
    [Serializable]
    public class TransactionCommittedArgs
    {
        /// <summary>
        /// ContainsData reads this sequence list and the grouped lists. An instance built
        /// without allArgs therefore still reports data when, say, propertyUpdates holds entries.
        /// </summary>
        private readonly List<NotificationBaseArgs> _allArgs;

        private readonly List<ObjectCreatedArgs> _createdObjects;

        private readonly List<ObjectDeletedArgs> _deletedObjects;

        private readonly List<DictionaryAddedArgs> _dictionaryAdded;

        private readonly List<DictionaryClearedArgs> _dictionaryCleared;

        private readonly List<DictionaryRemovedArgs> _dictionaryRemoved;

        private readonly List<ListAddedArgs> _listAdded;

        private readonly List<ListClearedArgs> _listCleared;

        private readonly List<ListMovedArgs> _listMoved;

        private readonly List<ListRemovedArgs> _listRemoved;

        private readonly List<ListSwappedArgs> _listSwapped;

        private readonly List<PropertyUpdateArgs> _propertyUpdates;

        private readonly List<SetAddedArgs> _setAdded;

        private readonly List<SetClearedArgs> _setCleared;

        private readonly List<SetRemovedArgs> _setRemoved;

        /// <summary>
        /// Public and writable, so it can change after construction. It defaults to true, which
        /// only the first two constructors override.
        /// </summary>
        public bool Committed = true;

        /// <summary>
        /// Whether the TransactionCommittedArgs holds any notification
        /// </summary>
        public bool ContainsData => _allArgs?.Count > 0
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
        ///  Array Collection for property updates
        /// </summary>
        public IEnumerable<PropertyUpdateArgs> PropertyUpdates => _propertyUpdates;

        /// <summary>
        /// Array Collection for Dictionary Additions
        /// </summary>
        public IEnumerable<DictionaryAddedArgs> DictionaryAdds => _dictionaryAdded;

        /// <summary>
        /// Array Collection for Dictionary Clears
        /// </summary>
        public IEnumerable<DictionaryClearedArgs> DictionaryClears => _dictionaryCleared;

        /// <summary>
        /// Array Collection for Dictionary removes
        /// </summary>
        public IEnumerable<DictionaryRemovedArgs> DictionaryRemoves => _dictionaryRemoved;

        /// <summary>
        /// Array Collection for List additions
        /// </summary>
        public IEnumerable<ListAddedArgs> ListAdds => _listAdded;

        /// <summary>
        /// Array Collection for List Clears
        /// </summary>
        public IEnumerable<ListClearedArgs> ListClears => _listCleared;

        /// <summary>
        /// Array Collection for List moves
        /// </summary>
        public IEnumerable<ListMovedArgs> ListMoves => _listMoved;

        /// <summary>
        /// Array Collection for List removes
        /// </summary>
        public IEnumerable<ListRemovedArgs> ListRemoves => _listRemoved;

        /// <summary>
        /// Array Collection for List swaps
        /// </summary>
        public IEnumerable<ListSwappedArgs> ListSwaps => _listSwapped;

        /// <summary>
        /// Array Collection for Set additions
        /// </summary>
        public IEnumerable<SetAddedArgs> SetAdds => _setAdded;

        /// <summary>
        /// Array Collection for Set Clears
        /// </summary>
        public IEnumerable<SetClearedArgs> SetClears => _setCleared;

        /// <summary>
        /// Array Collection for Set removes
        /// </summary>
        public IEnumerable<SetRemovedArgs> SetRemoves => _setRemoved;

        /// <summary>
        /// All changes in sequence of occurence.
        /// </summary>
        public IEnumerable<NotificationBaseArgs> AllUpdatesInSequenceOfOccurrence => _allArgs;

        /// <summary>
        /// Array Collection for New Objects Created
        /// </summary>
        public IEnumerable<ObjectCreatedArgs> ObjectCreates => _createdObjects;

        /// <summary>
        /// Array Collection for Objects Deleted
        /// </summary>
        public IEnumerable<ObjectDeletedArgs> ObjectDeletes => _deletedObjects;

        /// <summary>
        /// Gets the account of the user who made the changes.
        /// </summary>
        public string UserAccountName { get; }

        /// <summary>
        /// Constructor with all the parameters
        /// </summary>
        /// <param name="committed"> Whether the Notification Committed</param>
        /// <param name="propertyUpdates"> List of notifications for property updates</param>
        /// <param name="dictionaryAdded"> List of notifications for dictionary additions</param>
        /// <param name="dictionaryCleared"> List of notifications for dictionary clears</param>
        /// <param name="dictionaryRemoved"> List of notifications for dictionary removes</param>
        /// <param name="listAdded"> List of notifications for list additions</param>
        /// <param name="listCleared"> List of notifications for list clears</param>
        /// <param name="listMoved"> List of notifications for list moves</param>
        /// <param name="listRemoved"> List of notifications for list removes</param>
        /// <param name="listSwapped"> List of notifications for list swaps</param>
        /// <param name="setAdded"> List of notifications for set additions</param>
        /// <param name="setCleared"> List of notifications for set clears</param>
        /// <param name="setRemoved"> List of notifications for set removes</param>
        /// <param name="allArgs"> List of notifications for all updates</param>
        /// <param name="userAccountName">Account of the user who made the changes</param>
        internal TransactionCommittedArgs(
            bool committed,
            List<PropertyUpdateArgs> propertyUpdates,
            List<DictionaryAddedArgs> dictionaryAdded,
            List<DictionaryClearedArgs> dictionaryCleared,
            List<DictionaryRemovedArgs> dictionaryRemoved,
            List<ListAddedArgs> listAdded,
            List<ListClearedArgs> listCleared,
            List<ListMovedArgs> listMoved,
            List<ListRemovedArgs> listRemoved,
            List<ListSwappedArgs> listSwapped,
            List<SetAddedArgs> setAdded,
            List<SetClearedArgs> setCleared,
            List<SetRemovedArgs> setRemoved,
            List<NotificationBaseArgs> allArgs,
            string userAccountName)
        {
            // Object created and deleted lists are never assigned by this overload or the next, so
            // ObjectCreates and ObjectDeletes return null for these instances.
            Committed = committed;
            // The caller's lists are stored by reference, not copied. Later changes the caller
            // makes to them show up through the properties and in ToString.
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
        /// Constructor with all the parameters, but without allArgs. In this case the list of allArgs
        /// is left unset.
        /// </summary>
        internal TransactionCommittedArgs(
            bool committed,
            List<PropertyUpdateArgs> propertyUpdates,
            List<DictionaryAddedArgs> dictionaryAdded,
            List<DictionaryClearedArgs> dictionaryCleared,
            List<DictionaryRemovedArgs> dictionaryRemoved,
            List<ListAddedArgs> listAdded,
            List<ListClearedArgs> listCleared,
            List<ListMovedArgs> listMoved,
            List<ListRemovedArgs> listRemoved,
            List<ListSwappedArgs> listSwapped,
            List<SetAddedArgs> setAdded,
            List<SetClearedArgs> setCleared,
            List<SetRemovedArgs> setRemoved,
            string userAccountName)
        {
            Committed = committed;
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
            // Set to null rather than an empty list. ContainsData then relies on the grouped
            // lists, and AllUpdatesInSequenceOfOccurrence returns null, so callers of this
            // overload must null-check it.
            _allArgs = null;
            UserAccountName = userAccountName;
        }

        /// <summary>
        /// Constructor of Transaction Committed Args with property, list and object notifications.
        /// </summary>
        /// <param name="propertyUpdates">The collection property notification update args.</param>
        /// <param name="listAdded">The collection of list added notification args.</param>
        /// <param name="listRemoved">The collection of list removed notification args.</param>
        /// <param name="createdArgs">The collection of object created notification args.</param>
        /// <param name="deletdArgs">The collection of object deleted notification args.</param>
        /// <param name="allArgs">The collection of all notification args.</param>
        /// <param name="userAccountName">Account of the user who made the changes.</param>
        internal TransactionCommittedArgs(
            List<PropertyUpdateArgs> propertyUpdates,
            List<ListAddedArgs> listAdded,
            List<ListRemovedArgs> listRemoved,
            List<ObjectCreatedArgs> createdArgs,
            List<ObjectDeletedArgs> deletdArgs,
            List<NotificationBaseArgs> allArgs,
            string userAccountName)
        {
            // Committed is not assigned here, so it keeps its field default of true. Dictionary,
            // set, move, swap and clear lists stay null, and their properties return null, not an
            // empty sequence.
            _propertyUpdates = propertyUpdates;
            _listAdded = listAdded;
            _listRemoved = listRemoved;
            _createdObjects = createdArgs;
            _deletedObjects = deletdArgs;
            _allArgs = allArgs;
            UserAccountName = userAccountName;
        }

        /// <summary>
        /// Overridden ToString method
        /// </summary>
        /// <returns>Returns a string representing the object</returns>
        public override string ToString()
        {
            // The builder sits outside the try so that its partial content survives the catch
            // below.
            var strBuilder = new StringBuilder();

            // Any exception in a section below is swallowed. The text appended before it is still
            // returned, so a failing Log call yields a truncated summary instead of an error.
            try
            {
                // Committed is always written first, even when every list is null or empty.
                strBuilder.AppendFormatSafeLine("Committed:{0}, ", Committed);

                // Each section is written only when its list is non-null and non-empty; null and
                // empty lists are skipped alike. Sections follow this fixed order, not the order
                // in which the changes occurred.
                if (_propertyUpdates?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("PropertyUpdates:{0}, ", _propertyUpdates.Log());
                }

                if (_dictionaryAdded?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("DictionaryAdded:{0}, ", _dictionaryAdded.Log());
                }

                if (_dictionaryCleared?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("DictionaryCleared:{0}, ", _dictionaryCleared.Log());
                }

                if (_dictionaryRemoved?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("DictionaryRemoved:{0}, ", _dictionaryRemoved.Log());
                }

                if (_listAdded?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("ListAdded:{0}, ", _listAdded.Log());
                }

                if (_listCleared?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("ListCleared:{0}, ", _listCleared.Log());
                }

                if (_listMoved?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("ListMoved:{0}, ", _listMoved.Log());
                }

                if (_listRemoved?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("ListRemoved:{0}, ", _listRemoved.Log());
                }

                if (_listSwapped?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("ListSwapped:{0}, ", _listSwapped.Log());
                }

                if (_setAdded?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("SetAdded:{0}, ", _setAdded.Log());
                }

                if (_setCleared?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("SetCleared:{0}, ", _setCleared.Log());
                }

                if (_setRemoved?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("SetRemoved:{0}, ", _setRemoved.Log());
                }

                if (_createdObjects?.Count > 0)
                {
                    strBuilder.AppendFormatSafeLine("CreatedObjects:{0}, ", _createdObjects.Log());
                }

                if (_deletedObjects?.Count > 0)
                {
                    // This last section has no trailing ", " separator, unlike the others. Text
                    // that ends in ", " means no deleted objects were logged.
                    strBuilder.AppendFormatSafeLine("DeletedObjects:{0}", _deletedObjects.Log());
                }
            }
            catch
            {
                // ignored
            }

            return strBuilder.ToString();
        }
    }
}
