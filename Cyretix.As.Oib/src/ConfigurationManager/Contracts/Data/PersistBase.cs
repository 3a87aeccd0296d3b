using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Represents a persistable base class for all classes
    /// </summary>
    [DataContract(Name = "PersistBase", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Enterprise))]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageUnit))]
    [KnownType(typeof(StorageZone))]
    [KnownType(typeof(Isa95Base))]
    [KnownType(typeof(ExternalReferences))]
    [KnownType(typeof(ExternalReferencesManager))]
    public class PersistBase
    {
        #region Members
        /// <summary>
        /// Unique ID of the PersistBase (often the primary DB keys of the subtype e.g. ID of the factory element)
        /// </summary>
        [DataMember(Name = "ID", IsRequired = true)]
        private int? m_nID;
        /// <summary>
        /// Nullable like ID. A null version prints as empty in ToString.
        /// </summary>
        [DataMember(Name = "Version", IsRequired = true)]
        private Nullable<int> m_nVersion;

        /// <summary>
        /// The parent PersistBase of the this PersistBase 
        /// </summary>
        [DataMember(Name = "Parent", Order = 1)]
        protected internal PersistBase m_Parent;

        /// <summary>
        /// The ID of the parent PersistBase 
        /// </summary>
        [DataMember(Name = "ParentOID", Order = 2)]
        protected internal int m_ParentOID;

        /// <summary>
        /// Object type of the PersistBase
        /// </summary>
        [DataMember(Name = "ObjectTypeBase", Order = 3)]
        protected internal ObjectType m_nObjectTypeBase;
        #endregion Members
        #region Constructor

        /// <summary>
        /// Constructor for PersistBase
        /// </summary>
        internal PersistBase()
        {
        }
        #endregion Constructor
        #region Properties
        /// <summary>
        /// The unique ID of the object (null if not stored in database)
        /// </summary>
        public int? ID
        {
            get
            {
                return m_nID;
            }

            set
            {
                m_nID = value;
            }
        }

        /// <summary>
        /// The version of the PersistBase
        /// </summary>
        public Nullable<int> Version
        {
            get
            {
                return m_nVersion;
            }
            set
            {
                m_nVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent of the PersistBase
        /// </summary>
        public PersistBase Parent
        {
            get
            {
                return m_Parent;
            }

            set
            {
                m_Parent = value;
            }
        }

        /// <summary>
        /// Gets or sets the ObjectID that is equal to the ID of the parent PersistBase to avoid expensive database lookups
        /// </summary>
        public int ParentOID
        {
            get
            {
                return m_ParentOID;
            }

            set
            {
                m_ParentOID = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the PersistBase base instance.
        /// </summary>
        public ObjectType ObjectTypeBase
        {
            get
            {
                return m_nObjectTypeBase;
            }

            set
            {
                m_nObjectTypeBase = value;
            }
        }

        /// <summary>
        /// Gets the ID of the PersistBase, or -1 if it has none
        /// </summary>
        public int OID
        {
            // Maps "not stored" to -1, so callers that need a plain int never get null. For
            // example, ID null gives OID -1 and ID 5 gives OID 5.
            get { return m_nID ?? -1; }
        }

        /// <summary>
        /// A human readable output of the PersistBase
        /// </summary>
        /// <returns>A string containing the PersistBase as human readable output</returns>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1031:DoNotCatchGeneralExceptionTypes",
        Justification = "Exception is ignored by intention since this function is intended to never throw an exception.")]
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ObjectTypeBase: {0}, ", ObjectTypeBase);
                sb.AppendFormatSafe("ID: {0}, ", ID);
                sb.AppendFormatSafe("Version: {0}, ", Version);
                // ParentOID is printed, not Parent, so the parent chain is never walked while
                // building the log text.
                sb.AppendFormatSafe("ParentOID: {0}, ", ParentOID);
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
        #endregion Properties
    }
}
