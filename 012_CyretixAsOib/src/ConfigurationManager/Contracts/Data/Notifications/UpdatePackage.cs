/*
 * Describes one change to a stored object for a notification: the update kind, the affected
 * object, its parent, a property or association change, and the versions before and after. Each
 * constructor fills a different subset of fields and leaves the rest null or at their defaults.
 * ToString chooses which parts to print from the update type. Every constructor that takes
 * versions writes a trace line when the new version is not exactly one above the old.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class UpdatePackage
    {
        [DataMember]
        public AssociationUpdate m_AssociationUpdate;
        [DataMember]
        public int m_NewVersion;
        [DataMember]
        public CMVariant m_Object;
        [DataMember]
        public int m_OldVersion;
        [DataMember]
        public PersistBase m_ParentObject;
        [DataMember]
        public PropertyUpdate m_PropertyUpdate;
        [DataMember]
        public UpdateType m_Type;
        /// <summary>
        /// Set instead of m_ParentObject by the constructor that takes a CMVariant parent. Order =
        /// 1 serializes it after the unordered members.
        /// </summary>
        [DataMember(Order = 1)]
        public CMVariant VariantParentObject;


        /// <summary>
        /// Builds an association change keyed by a key/value pair. m_nIndex and m_nIndex2 stay at
        /// -1 and m_dictIndexes stays null.
        /// </summary>
        public UpdatePackage(UpdateType type, PersistBase parent, CMVariant obj, AssociationIds aid, CMVariant Key, CMVariant Value, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_ParentObject = parent;
            m_Object = obj;
            m_AssociationUpdate = new AssociationUpdate { m_AssociationId = (int)aid, m_Key = Key, m_Value = Value };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;
            // Versions are expected to step by one: OldVersion 4 with NewVersion 5 is silent,
            // while 4 with 7 writes a trace line. The package is built either way.
            if (m_OldVersion + 1 != m_NewVersion)
            {
                Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }
        /// <summary>
        /// Builds an association change described by a map of indexes. The key, value and single
        /// indexes keep their defaults.
        /// </summary>
        public UpdatePackage(UpdateType type, PersistBase parent, CMVariant obj, AssociationIds aid, Dictionary<int, int> dictIndexes, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_ParentObject = parent;
            m_Object = obj;
            m_AssociationUpdate = new AssociationUpdate { m_AssociationId = (int)aid, m_dictIndexes = dictIndexes };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;
            if (m_OldVersion + 1 != m_NewVersion)
            {
                Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }
        /// <summary>
        /// Builds an association change described by up to two positional indexes.
        /// </summary>
        public UpdatePackage(UpdateType type, PersistBase parent, CMVariant obj, AssociationIds aid, int nIndex1, int nIndex2, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_ParentObject = parent;
            m_Object = obj;
            m_AssociationUpdate = new AssociationUpdate { m_AssociationId = (int)aid, m_nIndex = nIndex1, m_nIndex2 = nIndex2 };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;
            if (m_OldVersion + 1 != m_NewVersion)
            {
                Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }
        /// <summary>
        /// Same as the two-index form, but the parent is a CMVariant, so m_ParentObject stays null.
        /// </summary>
        public UpdatePackage(UpdateType type, CMVariant parentObject, CMVariant obj, AssociationIds aid, int nIndex1, int nIndex2, int NewVersion, int OldVersion)
        {
            m_Type = type;
            VariantParentObject = parentObject;
            m_Object = obj;
            m_AssociationUpdate = new AssociationUpdate { m_AssociationId = (int)aid, m_nIndex = nIndex1, m_nIndex2 = nIndex2 };
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;
            if (m_OldVersion + 1 != m_NewVersion)
            {
                Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }
        /// <summary>
        /// Carries only the type and object. The versions stay 0 and neither a property nor an
        /// association update is set, so no version trace is written.
        /// </summary>
        public UpdatePackage(UpdateType type, CMVariant obj)
        {
            m_Type = type;
            m_Object = obj;
        }
        /// <summary>
        /// Builds a property change. The property id is stored as an int, and no association update
        /// or parent is set.
        /// </summary>
        public UpdatePackage(UpdateType type, CMVariant obj, PropertyIds pid, CMVariant newVal, CMVariant oldVal, int NewVersion, int OldVersion)
        {
            m_Type = type;
            m_Object = obj;
            m_NewVersion = NewVersion;
            m_OldVersion = OldVersion;
            m_PropertyUpdate = new PropertyUpdate { m_newVal = newVal, m_oldVal = oldVal, m_PropertyId = (int)pid };
            if (m_OldVersion + 1 != m_NewVersion)
            {
                Trace.WriteLine("UpdatePackage contains OldVersion: " + m_OldVersion + " NewVersion: " + m_NewVersion);
            }
        }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("UpdateType: {0}, ", m_Type);
                buffer.AppendFormatSafe("OldVersion: '{0}', ", m_OldVersion);
                buffer.AppendFormatSafe("NewVersion: '{0}', ", m_NewVersion);
                // Non-property updates print the association part and m_ParentObject, never
                // VariantParentObject. Exceptions are swallowed and the partial text is returned.
                if (m_Type == UpdateType.Property)
                {
                    buffer.AppendFormatSafeLine("PropertyUpdate: {0}, ", m_PropertyUpdate);
                    buffer.AppendFormatSafe("Object: '{0}', ", m_Object);
                }
                else
                {
                    buffer.AppendFormatSafeLine("AssociationUpdate: {0}", m_AssociationUpdate);
                    buffer.AppendFormatSafeLine("Object: {0}", m_Object);
                    buffer.AppendFormatSafe("ParentObject: {0}", m_ParentObject);
                }
            }
            catch { }
            return buffer.ToString();
        }
    }
}
