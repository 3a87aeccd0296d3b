using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Base class for all objects that are part of ISA95 factory hierarchy (Site, Area, Workcell...).
    /// </summary>
    [DataContract(Name = "Isa95Base", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Enterprise))]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageUnit))]
    [KnownType(typeof(StorageZone))]
    public class Isa95Base : PersistBase
    {
        /// <summary>
        /// Required on the wire, so DataContractSerializer rejects a message that omits this
        /// element, even when its value is null.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true)]
        protected internal string m_strName;

        [DataMember(Name = "Comment", IsRequired = true)]
        protected internal string m_strComment;

        /// <summary>
        /// Field initializers do not run when DataContractSerializer creates the object, so after
        /// deserialization this dictionary comes only from the message and may be null.
        /// </summary>
        [DataMember(Name = "CustomAttributes", IsRequired = true)]
        protected internal Dictionary<string, string> m_CustomAttributes = new Dictionary<string, string>();

        [DataMember(Name = "ObjectType", IsRequired = true)]
        protected internal ObjectType m_nObjectType;

        [DataMember(Name = "Path", IsRequired = true)]
        protected internal string m_strPath;

        /// <summary>
        /// Order = 1 puts these optional members after all unordered members on the wire, so a
        /// message that lacks them still deserializes and leaves them null.
        /// </summary>
        [DataMember(Name = "ExtensionData", Order = 1)]
        protected internal string m_strExtensionData;

        [DataMember(Name = "ExtensionSchema", Order = 1)]
        protected internal string m_strExtensionSchema;

        /// <summary>
        /// Field initializers are skipped by DataContractSerializer, so if an older message lacks
        /// this element the field is null after deserialization.
        /// </summary>
        [DataMember(Name = "Predecessor", Order = 1)]
        protected Dictionary<int, int> m_Predecessors = new Dictionary<int, int>();

        [DataMember(Name = "Successors", Order = 1)]
        protected Dictionary<int, int> m_Successors = new Dictionary<int, int>();

        /// <summary>
        /// This field has no DataMember attribute. Each subclass chooses whether it goes on the
        /// wire, and under which name, through its own property.
        /// </summary>
        protected internal ListCollection<WorkCell> m_WorkCells = new ListCollection<WorkCell>();

        #region Properties
        
        /// <summary>
        /// Name of the ISA95 object
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }

            set
            {
                m_strName = value;
            }
        }

        /// <summary>
        /// Comment of the ISA95 object
        /// </summary>
        public string Comment
        {
            get
            {
                return m_strComment;
            }

            set
            {
                m_strComment = value;
            }
        }

        /// <summary>
        /// Custom attributes of the ISA95 object
        /// </summary>
        public Dictionary<string, string> CustomAttributes
        {
            get
            {
                return m_CustomAttributes;
            }

            set
            {
                m_CustomAttributes = value;
            }
        }

        /// <summary>
        /// Kind of ISA95 object (enterprise, workcell...)
        /// </summary>
        public ObjectType ObjectType
        {
            get
            {
                return m_nObjectType;
            }

            set
            {
                m_nObjectType = value;
            }
        }

        /// <summary>
        /// The path from the root to this object (without the name of his object part of the path).
        /// For example, an enterprise/site/area/workcell/subworkcell can have the path "/area/workcell"
        /// and name "subworkcell".
        /// </summary>
        public string Path
        {
            get
            {
                return m_strPath;
            }

            set
            {
                m_strPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the extension data of the ISA95 object
        /// </summary>
        public string ExtensionData
        {
            get
            {
                return m_strExtensionData;
            }

            set
            {
                m_strExtensionData = value;
            }
        }

        /// <summary>
        /// Gets or sets the extension schema of the ISA95 object
        /// </summary>
        public string ExtensionSchema
        {
            get
            {
                return m_strExtensionSchema;
            }

            set
            {
                m_strExtensionSchema = value;
            }
        }

        /// <summary>
        /// Gets or sets the predecessors of the ISA95 object
        /// </summary>
        public Dictionary<int, int> Predecessors
        {
            get
            {
                return m_Predecessors;
            }

            set
            {
                m_Predecessors = value;
            }
        }

        /// <summary>
        /// Gets or sets the successors of the ISA95 object
        /// </summary>
        public Dictionary<int, int> Successors
        {
            get
            {
                return m_Successors;
            }

            set
            {
                m_Successors = value;
            }
        }
        #endregion

        /// <summary>
        /// A human readable output of the ISA95 object
        /// </summary>
        /// <returns>A string containing the ISA 95 object as human readable output</returns>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1031:DoNotCatchGeneralExceptionTypes",
        Justification = "Exception is ignored by intention since this function is intended to never throw an exception.")]
        public override string ToString()
        {
            // Every line ends with ", ", so a subclass can append its own fields directly after
            // base.ToString() with no separator of its own.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                sb.AppendFormatSafe("ObjectType: {0}, ", ObjectType);
                // Empty or null paths are left out; all other fields are printed even when null.
                if (!string.IsNullOrEmpty(Path))
                {
                    sb.AppendFormatSafe("Path: {0}, ", Path);
                }

                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("Comment: {0}, ", Comment);
                sb.AppendFormatSafe("ExtensionData: {0}, ", ExtensionData);
                sb.AppendFormatSafe("ExtensionSchema: {0}, ", ExtensionSchema);
                // This dereferences the collection directly. After deserialization it may be null,
                // and the catch below keeps any text built so far.
                sb.AppendFormatSafe("#CustomAttributes: '{0}', ", CustomAttributes.LogCount());
                sb.AppendFormatSafe("#Predecessors: '{0}', ", Predecessors.LogCount());
                sb.AppendFormatSafe("#Successors: '{0}', ", Successors.LogCount());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            // If a step throws, the partial text is still returned, so logging never fails because
            // of this object.
            return sb.ToString();
        }
    }
}
