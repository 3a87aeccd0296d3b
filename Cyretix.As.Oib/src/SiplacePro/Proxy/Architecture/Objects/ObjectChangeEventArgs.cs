namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Details an instance of a change on an Object.
    /// </summary>
    public class ObjectChangeEventArgs 
    {
        /// <summary>
        /// Set only by the public constructor; no null check, so Object may be null. The protected
        /// constructor leaves every field at its default.
        /// </summary>
        private readonly object _obj;
        /// <summary>
        /// Defaults to ChangeType.Object when the protected constructor is used; ChangeType members
        /// also rely on declaration order for their values.
        /// </summary>
        private readonly ChangeType _changeType;
        private readonly ChangeSource _changeSource;
        /// <summary>
        /// Defaults to ChangeAction.New (value 0) when the protected constructor is used, since no
        /// field is assigned there.
        /// </summary>
        private readonly ChangeAction _changeAction;

        /// <summary>
        /// Prevents a default instance of the <see cref="ObjectChangeEventArgs"/> class from being created. 
        /// </summary>
        protected ObjectChangeEventArgs() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectChangeEventArgs" /> class.
        /// </summary>
        /// <param name="changeType">Type of the change.</param>
        /// <param name="changeSource">The change source.</param>
        /// <param name="changeAction">Type of the action.</param>
        /// <param name="obj">The object.</param>
        public ObjectChangeEventArgs(ChangeType changeType, ChangeSource changeSource, ChangeAction changeAction, object obj)
        {
            // Each field is readonly and exposed only through a getter, so an instance never
            // changes after construction and can be handed to several handlers.
            _changeType = changeType;
            _changeSource = changeSource;
            _changeAction = changeAction;
            _obj = obj;
        }

        /// <summary>
        /// Gets the Object.
        /// </summary>
        /// <value>The object.</value>
        public object Object
        {
            get { return _obj; }
        }

        /// <summary>
        /// Gets the type of change.
        /// </summary>
        /// <value>The type of change.</value>
        public ChangeType Type
        {
            get { return _changeType; }
        }

        /// <summary>
        /// Gets the change source.
        /// </summary>
        /// <value>The change source.</value>
        public ChangeSource Source
        {
            get { return _changeSource; }
        }

        /// <summary>
        /// Gets the change action.
        /// </summary>
        /// <value>The change action.</value>
        public ChangeAction Action
        {
            get { return _changeAction; }
        }

        /// <summary>
        /// Details the type of change.
        /// </summary>
        public enum ChangeType
        {
            /// <summary>
            /// A modification to an Object.
            /// </summary>
            Object,

            /// <summary>
            /// A modification to an Object's Folder.
            /// </summary>
            Folder,

            /// <summary>
            /// A modification to an Object's Security
            /// </summary>
            ObjectSecurity,

            /// <summary>
            /// A modification to an Object's Folder Security
            /// </summary>
            FolderSecurity,
        }

        /// <summary>
        /// Details the source of the change.
        /// </summary>
        public enum ChangeSource
        {
            /// <summary>
            /// Object, Identity and Folder carry no explicit values, so they are 0, 1 and 2 by
            /// declaration order; inserting or reordering members changes any stored or compared
            /// number.
            /// </summary>
            Object,

            /// <summary>
            /// Identity has no summary, and nothing in this class says what an identity source
            /// means.
            /// </summary>
            Identity,

            /// <summary>
            /// A Folder change was made somewhere.
            /// </summary>
            Folder,
        }

        /// <summary>
        /// Details an action.
        /// </summary>
        public enum ChangeAction
        {
            /// <summary>
            /// A new Object has been introduced.
            /// </summary>
            New = 0,

            /// <summary>
            /// An Object has been updated.
            /// </summary>
            Update = 1,

            /// <summary>
            /// An Object has been deleted.
            /// </summary>
            Delete = 2,
        }
    }
}
