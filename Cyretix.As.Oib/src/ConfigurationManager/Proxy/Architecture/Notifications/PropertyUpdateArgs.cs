/*
 * Notification that a single property changed value, carrying the old and new values, the property
 * id and the object type the property belongs to. Only the Isa95Base constructor sets ObjectType.
 * The ServiceDescription constructor leaves it at the enum's default value, and base
 * ServiceDescription is filled instead of ParentObject. Type is always ArgsType.PropertyUpdate,
 * whichever constructor is used.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Property update
    /// </summary>
    [Serializable]
    public class PropertyUpdateArgs : NotificationBaseArgs
    {
        /// <summary>
        /// objectType is passed in separately from parentObject and stored as given, with no check
        /// against the parent.
        /// </summary>
        internal PropertyUpdateArgs(CMVariant newValue, CMVariant oldValue, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base parentObject, ObjectType objectType, PropertyIds pid, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, newVersion, oldVersion, ArgsType.PropertyUpdate, userAccountName)
        {
            NewValue = newValue;
            OldValue = oldValue;
            PID = pid;
            ObjectType = objectType;
        }

        /// <summary>
        /// There is no objectType parameter here, so ObjectType keeps the default value of its enum
        /// for service description updates.
        /// </summary>
        internal PropertyUpdateArgs(CMVariant newValue, CMVariant oldValue, Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription parentObject, PropertyIds pid, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, newVersion, oldVersion, ArgsType.PropertyUpdate, userAccountName)
        {
            NewValue = newValue;
            OldValue = oldValue;
            PID = pid;
        }

        /// <summary>
        /// New value
        /// </summary>
        public CMVariant NewValue { get; }

        /// <summary>
        /// Old value
        /// </summary>
        public CMVariant OldValue { get; }

        /// <summary>
        /// Changed property Id
        /// </summary>
        public PropertyIds PID { get; }

        /// <summary>
        /// Object type, where is PID located. Usual object type, ObjectType_PersistRoot for service description and ObjectType_Unknown
        /// </summary>
        public ObjectType ObjectType { get; }

        /// <summary>
        /// Unlike the association arguments, ObjectType is appended after the base text, for
        /// example "PID:p, OldValue:a, NewValue:b, Type: PropertyUpdate, OldVersion:3,
        /// NewVersion:4. ..., ObjectType:t". A failure in any append cuts the text short at that
        /// point.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("PID:{0}, ", PID);
                s.AppendFormatSafe("OldValue:{0}, ", OldValue);
                s.AppendFormatSafe("NewValue:{0}, ", NewValue);
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("ObjectType:{0}", ObjectType);
            }
            catch
            {
                // Nothing TODO here
            }

            return s.ToString();
        }
    }
}
