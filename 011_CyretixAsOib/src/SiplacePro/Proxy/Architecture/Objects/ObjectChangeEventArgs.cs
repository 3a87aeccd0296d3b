/*
 * Carries a read-only record of one change: what kind of item changed, where the change came from,
 * whether it was new, updated or deleted, and the affected object.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public class ObjectChangeEventArgs
    {
        public enum ChangeType { Object, Folder, ObjectSecurity, FolderSecurity };
        public enum ChangeSource { Object, Identity, Folder };
        public enum ChangeAction { New, Update, Delete };

        /// <summary>
        /// These initial values are what the protected constructor leaves in place: a null object,
        /// type Object, source Object and action New.
        /// </summary>
        private readonly object _obj = null;
        private readonly ChangeType _changeType = ChangeType.Object;
        private readonly ChangeSource _changeSource = ChangeSource.Object;
        private readonly ChangeAction _changeAction = ChangeAction.New;

        /// <summary>
        /// Only derived classes can call this, and it sets none of the fields.
        /// </summary>
        protected ObjectChangeEventArgs()
        {

        }

        public ObjectChangeEventArgs(ChangeType changeType, ChangeSource changeSource, ChangeAction changeAction, object obj)
        {
            _changeType = changeType;
            _changeSource = changeSource;
            _changeAction = changeAction;
            _obj = obj;
        }

        /// <summary>
        /// Typed as object, so callers must cast it, and it may be null.
        /// </summary>
        public object Object
        {
            get
            {
                return _obj;
            }
        }
        public ChangeType Type
        {
            get
            {
                return _changeType;
            }
        }
        public ChangeSource Source
        {
            get
            {
                return _changeSource;
            }
        }
        public ChangeAction Action
        {
            get
            {
                return _changeAction;
            }
        }
    }
}
