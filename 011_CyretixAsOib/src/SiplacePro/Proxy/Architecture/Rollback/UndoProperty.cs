/*
 * Stores one recorded value with its property id and collection record id; the id and record id
 * are fixed at construction, while the value can be replaced.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    using Types;

    internal class UndoProperty
    {
        private object _propertyValue;

        private readonly PropertyId _propertyId = PropertyId.Undefined;

        /// <summary>
        /// -1 is the value passed when the change is not tied to a collection record.
        /// </summary>
        private readonly int _CollectionRecordId = -1;

        internal UndoProperty(object propertyValue, PropertyId propertyId, int collectionRecordId)
        {
            _propertyValue = propertyValue;
            _propertyId = propertyId;
            _CollectionRecordId = collectionRecordId;
        }

        internal PropertyId Id => _propertyId;

        internal object Value
        {
            get => _propertyValue;
            set => _propertyValue = value;
        }

        internal int CollectionRecordId => _CollectionRecordId;
    }
}
