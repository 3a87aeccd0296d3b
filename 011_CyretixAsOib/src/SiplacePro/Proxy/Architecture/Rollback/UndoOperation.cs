/*
 * Describes one recorded change: the object it applies to, an UndoType defaulting to Modify, and
 * an ordered list of UndoProperty values that the object's IUndo implementation reads back.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback
{
    using System.Collections.Generic;

    using Interfaces;

    using Types;

    internal class UndoOperation
    {
        private IObject _object;
        private readonly List<UndoProperty> _listProperties = new List<UndoProperty>();
        private UndoType _undoType = UndoType.Modify;

        internal UndoOperation()
        {

        }
        internal UndoOperation(object propertyValue, PropertyId propertyId, IObject obj)
        {
            _object = obj;
            // The single-value form wraps one property with collection record id -1 and keeps the
            // Modify type.
            _listProperties.Add(new UndoProperty(propertyValue, propertyId, -1));
        }

        internal UndoOperation(IObject obj, UndoType type)
        {
            _object = obj;
            _undoType = type;
        }

        internal UndoType OperationType
        {
            get => _undoType;
            set => _undoType = value;
        }

        internal IObject Object
        {
            get => _object;
            set => _object = value;
        }

        internal UndoProperty GetAt(int nIndex)
        {
            // GetAt and the indexer read the same list in insertion order and throw
            // ArgumentOutOfRangeException for an index outside 0 to Count-1.
            return _listProperties[nIndex];
        }

        internal int Count => _listProperties.Count;

        internal void Add(UndoProperty undoProperty)
        {
            _listProperties.Add(undoProperty);
        }

        internal UndoProperty this[int nIndex] => _listProperties[nIndex];
    }
}
