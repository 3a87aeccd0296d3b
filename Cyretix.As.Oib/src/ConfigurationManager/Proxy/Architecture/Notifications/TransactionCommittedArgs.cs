using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Event arguments for the Transaction Committed event. This event occurs when a transaction is either un-staged
    /// due to a commit or a discard.
    /// </summary>
    [Serializable]
    public class TransactionCommittedArgs
    {
        /// <summary>
        /// Was the changes committed when the current transaction was completed?
        /// Always true for top level unitOfWorks. False can be caused by outer transaction that canceled the inner
        /// transactions.
        /// </summary>
        public bool Committed = true;
        /// <summary>
        /// _createdObjects and _deletedObjects are set only by the constructor that takes
        /// createdArgs and deletdArgs; the other two leave them null, so ObjectCreates and
        /// ObjectDeletes return null for those instances.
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
        /// Transaction Committed Event Arguments
        /// </summary>
        /// <param name="committed">Whether the transaction was committed (it may have been canceled by outer transactions)</param>
        /// <param name="propertyUpdates">What Object Property Updates Occurred?</param>
        /// <param name="dictionaryAdded">What Dictionary Entries Were added?</param>
        /// <param name="dictionaryCleared">What Dictionaries were cleared</param>
        /// <param name="dictionaryRemoved">What Dictionary Entries Were Removed</param>
        /// <param name="listAdded">What List Entries Were Added</param>
        /// <param name="listCleared">What Lists Were Cleared</param>
        /// <param name="listMoved">What Lists Entries Were Moved (re-ordered)</param>
        /// <param name="listRemoved">What Lists Entries Were Removed</param>
        /// <param name="listSwapped">What List Entires Were Swapped</param>
        /// <param name="setAdded">What Set Entries Were Added</param>
        /// <param name="setCleared">What Sets Were Cleared</param>
        /// <param name="setRemoved">What Set Entries Were Removed</param>
        /// <param name="allArgs">All Message in the Correct Sequence of Occurrence</param>
        internal TransactionCommittedArgs(bool committed,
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
            // The lists are stored as given, not copied, so changes the caller makes to them later
            // show through every property of this instance.
            this.Committed = committed;
            this._propertyUpdates = propertyUpdates;
            this._dictionaryAdded = dictionaryAdded;
            this._dictionaryCleared = dictionaryCleared;
            this._dictionaryRemoved = dictionaryRemoved;
            this._listAdded = listAdded;
            this._listCleared = listCleared;
            this._listMoved = listMoved;
            this._listRemoved = listRemoved;
            this._listSwapped = listSwapped;
            this._setAdded = setAdded;
            this._setCleared = setCleared;
            this._setRemoved = setRemoved;
            this._allArgs = allArgs;
            this.UserAccountName = userAccountName;
        }

        /// <summary>
        /// Same as the first constructor except that no combined ordered sequence is kept.
        /// </summary>
        internal TransactionCommittedArgs(bool committed,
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
            this.Committed = committed;
            this._propertyUpdates = propertyUpdates;
            this._dictionaryAdded = dictionaryAdded;
            this._dictionaryCleared = dictionaryCleared;
            this._dictionaryRemoved = dictionaryRemoved;
            this._listAdded = listAdded;
            this._listCleared = listCleared;
            this._listMoved = listMoved;
            this._listRemoved = listRemoved;
            this._listSwapped = listSwapped;
            this._setAdded = setAdded;
            this._setCleared = setCleared;
            this._setRemoved = setRemoved;
            // This overload has no combined sequence, so AllUpdatesInSequenceOfOccurrence returns
            // null; ContainsData then relies on the typed collections.
            this._allArgs = null;
            this.UserAccountName = userAccountName;
        }

        /// <summary>
        /// Only property updates, list adds and removes, and object creates and deletes are given
        /// here; the dictionary, set, list clear, move and swap collections stay null. Committed is
        /// not assigned, so it keeps its initializer value of true.
        /// </summary>
        internal TransactionCommittedArgs(List<PropertyUpdateArgs> propertyUpdates,
                                         List<ListAddedArgs> listAdded,
                                         List<ListRemovedArgs> listRemoved,
                                         List<ObjectCreatedArgs> createdArgs,
                                         List<ObjectDeletedArgs> deletdArgs,
                                         List<NotificationBaseArgs> allArgs,
                                         string userAccountName)
        {
            this._propertyUpdates = propertyUpdates;
            this._listAdded = listAdded;
            this._listRemoved = listRemoved;
            this._createdObjects = createdArgs;
            this._deletedObjects = deletdArgs;
            this._allArgs = allArgs;
            this.UserAccountName = userAccountName;
        }

        /// <summary>
        /// Are there any updates to process?
        /// </summary>
        public bool ContainsData
        {
            // The typed lists count too, so an instance built without allArgs still reports the
            // changes it holds.
            get
            {
                return this._allArgs?.Count > 0
                    || this._propertyUpdates?.Count > 0
                    || this._dictionaryAdded?.Count > 0
                    || this._dictionaryCleared?.Count > 0
                    || this._dictionaryRemoved?.Count > 0
                    || this._listAdded?.Count > 0
                    || this._listCleared?.Count > 0
                    || this._listMoved?.Count > 0
                    || this._listRemoved?.Count > 0
                    || this._listSwapped?.Count > 0
                    || this._setAdded?.Count > 0
                    || this._setCleared?.Count > 0
                    || this._setRemoved?.Count > 0
                    || this._createdObjects?.Count > 0
                    || this._deletedObjects?.Count > 0;
            }
        }

        /// <summary>
        /// Individual Object Property Updates
        /// </summary>
        public IEnumerable<PropertyUpdateArgs> PropertyUpdates
        {
            // Each typed property may return null rather than an empty sequence, depending on
            // which constructor built the instance; check for null before enumerating.
            get { return this._propertyUpdates; }
        }

        /// <summary>
        /// Individual Dictionary Adds
        /// </summary>
        public IEnumerable<DictionaryAddedArgs> DictionaryAdds
        {
            get { return this._dictionaryAdded; }
        }

        /// <summary>
        /// Individual Dictionary Clears
        /// </summary>
        public IEnumerable<DictionaryClearedArgs> DictionaryClears
        {
            get { return this._dictionaryCleared; }
        }

        /// <summary>
        /// Individual Dictionary Removes
        /// </summary>
        public IEnumerable<DictionaryRemovedArgs> DictionaryRemoves
        {
            get { return this._dictionaryRemoved; }
        }

        /// <summary>
        /// Individual List Adds
        /// </summary>
        public IEnumerable<ListAddedArgs> ListAdds
        {
            get { return this._listAdded; }
        }

        /// <summary>
        /// Individual List Clears
        /// </summary>
        public IEnumerable<ListClearedArgs> ListClears
        {
            get { return this._listCleared; }
        }

        /// <summary>
        /// Individual List Moves (Re-orders)
        /// </summary>
        public IEnumerable<ListMovedArgs> ListMoves
        {
            get { return this._listMoved; }
        }

        /// <summary>
        /// Individual List Removes
        /// </summary>
        public IEnumerable<ListRemovedArgs> ListRemoves
        {
            get { return this._listRemoved; }
        }

        /// <summary>
        /// Individual List Swaps
        /// </summary>
        public IEnumerable<ListSwappedArgs> ListSwaps
        {
            get { return this._listSwapped; }
        }

        /// <summary>
        /// Individual Set Adds
        /// </summary>
        public IEnumerable<SetAddedArgs> SetAdds
        {
            get { return this._setAdded; }
        }

        /// <summary>
        /// Individual Set Clears
        /// </summary>
        public IEnumerable<SetClearedArgs> SetClears
        {
            get { return this._setCleared; }
        }

        /// <summary>
        /// Individual Set Removes
        /// </summary>
        public IEnumerable<SetRemovedArgs> SetRemoves
        {
            get { return this._setRemoved; }
        }

        /// <summary>
        /// All Update Events In Order Of Occurrence. These Are Broken Out For Convenience In Above Properties
        /// </summary>
        public IEnumerable<NotificationBaseArgs> AllUpdatesInSequenceOfOccurrence
        {
            // Holds the same events as the typed properties, but in the order they happened. Use
            // this when the relative order of, for example, a list add and a property update
            // matters.
            get { return this._allArgs; }
        }

        /// <summary>
        /// All Objects That Were Marked For Creation
        /// </summary>
        public IEnumerable<ObjectCreatedArgs> ObjectCreates
        {
            get { return this._createdObjects; }
        }

        /// <summary>
        /// All Objects that Were Marked For Deletion
        /// </summary>
        public IEnumerable<ObjectDeletedArgs> ObjectDeletes
        {
            get { return this._deletedObjects; }
        }

        /// <summary>
        /// Set once in every constructor and read-only afterwards; it is passed through unchecked
        /// and may be null.
        /// </summary>
        public string UserAccountName { get; }

        /// <summary>
        /// Overridden for debugging purposes to show all Data
        /// </summary>
        /// <returns>All data converted to text</returns>
        public override string ToString()
        {
            // The Committed line is always written first, even when every change list is empty or
            // null.
            var returnStr = new StringBuilder();
            try
            {
                returnStr.AppendFormatSafeLine("Committed:{0}, ", this.Committed);
                // Each section is written only when its list is non-null and non-empty; the
                // null-conditional makes a null list compare as false. With two property updates
                // and nothing else, the output is the Committed line followed by one
                // PropertyUpdates line.
                if (this._propertyUpdates?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("PropertyUpdates:{0}, ", this._propertyUpdates.Log());
                }

                if (this._dictionaryAdded?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("DictionaryAdded:{0}, ", this._dictionaryAdded.Log());
                }

                if (this._dictionaryCleared?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("DictionaryCleared:{0}, ", this._dictionaryCleared.Log());
                }

                if (this._dictionaryRemoved?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("DictionaryRemoved:{0}, ", this._dictionaryRemoved.Log());
                }

                if (this._listAdded?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("ListAdded:{0}, ", this._listAdded.Log());
                }

                if (this._listCleared?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("ListCleared:{0}, ", this._listCleared.Log());
                }

                if (this._listMoved?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("ListMoved:{0}, ", this._listMoved.Log());
                }

                if (this._listRemoved?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("ListRemoved:{0}, ", this._listRemoved.Log());
                }

                if (this._listSwapped?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("ListSwapped:{0}, ", this._listSwapped.Log());
                }

                if (this._setAdded?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("SetAdded:{0}, ", this._setAdded.Log());
                }

                if (this._setCleared?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("SetCleared:{0}, ", this._setCleared.Log());
                }

                if (this._setRemoved?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("SetRemoved:{0}, ", this._setRemoved.Log());
                }

                if (this._createdObjects?.Count > 0)
                {
                    returnStr.AppendFormatSafeLine("CreatedObjects:{0}, ", this._createdObjects.Log());
                }

                if (this._deletedObjects?.Count > 0)
                {
                    // The last section has no trailing comma, unlike the others, but an earlier
                    // section may still end with one when this list is null or empty.
                    returnStr.AppendFormatSafeLine("DeletedObjects:{0}", this._deletedObjects.Log());
                }
            }
            catch
            {
            }

            return returnStr.ToString();
        }
    }
}
