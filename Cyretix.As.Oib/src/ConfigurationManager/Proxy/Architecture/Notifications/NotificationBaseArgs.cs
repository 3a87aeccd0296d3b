using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Base class for all observer notifications. It hold the changed object, type of the change and versions
    /// </summary>
    [Serializable]
    public abstract class NotificationBaseArgs
    {
        /// <summary>
        /// This constructor sets ParentObject and leaves ServiceDescription null; exactly one of
        /// the two is set by either constructor.
        /// </summary>
        internal NotificationBaseArgs(PersistBase parentObject, int nNewVersion, int nOldVersion, ArgsType nType, string userAccountName)
        {
            ParentObject = parentObject;
            NewVersion = nNewVersion;
            OldVersion = nOldVersion;
            Type = nType;
            UserAccountName = userAccountName;
        }

        /// <summary>
        /// This constructor sets ServiceDescription and leaves ParentObject null.
        /// </summary>
        internal NotificationBaseArgs(ServiceDescription serviceDescription, int nNewVersion, int nOldVersion, ArgsType nType, string userAccountName)
        {
            ServiceDescription = serviceDescription;
            NewVersion = nNewVersion;
            OldVersion = nOldVersion;
            Type = nType;
            UserAccountName = userAccountName;
        }

        /// <summary>
        /// Parrent object changed or of the container of a changed notification
        /// </summary>
        public PersistBase ParentObject { get; }

        /// <summary>
        /// Not null only when operation is activation
        /// </summary>
        public ServiceDescription ServiceDescription { get; }

        /// <summary>
        /// New version of the changed object
        /// </summary>
        public int NewVersion { get; }

        /// <summary>
        /// Some versions are calculated inside the proxy, so old version can have default value
        /// </summary>
        public int OldVersion { get; }

        /// <summary>
        /// Save operation that caused an action
        /// </summary>
        public ArgsType Type { get; }

        /// <summary>
        /// User that caused save operation
        /// </summary>
        public string UserAccountName { get; }

        /// <summary>
        /// Builds "Type: T, OldVersion:o, NewVersion:n. " and then either the parent object details
        /// or the service description.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("Type: {0}, ", Type);
                s.AppendFormatSafe("OldVersion:{0}, ", OldVersion);
                s.AppendFormatSafe("NewVersion:{0}. ", NewVersion);

                // ParentObject takes priority, so the service description is logged only when
                // there is no parent object.
                if (ParentObject != null)
                {
                    // The null-conditional operators are redundant after the null check but do no
                    // harm.
                    s.AppendFormatSafe("ParentObject ObjectType:{0}, ", ParentObject?.ObjectTypeBase);
                    s.AppendFormatSafe("ParentObject OID:{0}, ", ParentObject?.OID);
                    s.AppendFormatSafe("ParentObject Path:{0}, ", ParentObject?.Path);
                }
                else if (ServiceDescription != null)
                    s.AppendFormatSafe("ServiceDescription: {0}", ServiceDescription);
            }
            catch
            {
                // Nothing TODO here
            }

            return s.ToString();
        }

        /// <summary>
        /// Logs the full notification text first, so the undo can be traced even when ParentObject
        /// is null.
        /// </summary>
        internal void Undo()
        {
            Logger.DoLog("NotificationBaseArgs.Undo: " + ToString());
            // Does nothing when ParentObject is null, as with the ServiceDescription-based
            // notifications.
            ParentObject?.Undo(this);
        }

        /// <summary>
        /// The numeric values are explicit, so renumbering them changes the meaning of any stored
        /// or serialized values.
        /// </summary>
        public enum ArgsType
        {
            None = -1,
            PropertyUpdate = 0,
            AssociationUpdate = 1,
            CreateObject = 2,
            DeleteObject = 3
        }
    }
}
