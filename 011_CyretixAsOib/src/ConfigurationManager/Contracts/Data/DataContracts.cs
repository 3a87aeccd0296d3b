/*
 * Data contracts for the configuration service. They cover a root ConfigurationManager holding an
 * Enterprise and an external references manager, an Area grouping production lines, work cells and
 * storage zones, a service-details response, a dictionary of cross references between hierarchy
 * objects, and an object-created report. The Name and Namespace in the attributes define the wire
 * format, so renaming a C# member leaves the wire format as it is, while changing those attribute
 * values alters it. KnownType lists let polymorphic members carry the listed hierarchy subtypes.
 * Each ToString swallows its own exceptions and returns what it built.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.IO;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Contracts.Data;

    /* @@generated_ObjHash[GENERATED_OBJ_NAME = NS_CMDATA_ConfigurationManager, GENERATED_OBJ_HASH = 1233446771] @@ */
    #region ConfigurationManager

    [DataContract(Name = "ConfigurationManager", Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageUnit))]
    [KnownType(typeof(StorageZone))]
    public class ConfigurationManager : PersistBase {
        /* @@generated_ObjDataRefs[GENERATED_OBJ_NAME = m_enterprise, GENERATED_OBJ_VISIBILITY = public] @@ */
        public Enterprise Enterprise {
            // The Enterprise member is required on the wire, so a message without it fails to
            // deserialize.
            get { return m_enterprise; }
            set { m_enterprise = value; }
        }

        /* @@generated_ObjDataRefsEnd@@ */
         public override string ToString() {
            // Builds a one-line summary; exceptions from formatting or from the nested objects'
            // ToString are swallowed, and whatever was appended so far is returned.
            StringBuilder strbToReturn = new StringBuilder();
            try {
                strbToReturn.AppendFormatSafe("{0}", base.ToString());
                strbToReturn.AppendFormatSafe("Enterprise: '{0}'", this.Enterprise);
                strbToReturn.AppendFormatSafe("ExternalReferencesManager: '{0}'", this.ExternalReferencesManager);

            } catch {/*best effort*/}

            return strbToReturn.ToString();
        }
        /*Class declarations*/
        /* @@generated_ObjProperties@@ */

        /* @@generated_ObjHash[GENERATED_OBJ_NAME = m_ExternalReferencesManager, GENERATED_OBJ_HASH = 2667010090] @@ */
        [DataMember(Name = "ExternalReferencesManager", Order = 1)]
        private ExternalReferencesManager _externalReferencesManager = new ExternalReferencesManager();
        /// <summary>
        /// Order = 1 places this member after members without an Order. It is optional, so a
        /// message may omit it; DataContractSerializer does not run field initializers, so the
        /// property is then null after deserialization.
        /// </summary>
        public ExternalReferencesManager ExternalReferencesManager {
            get { return _externalReferencesManager; }
            set { _externalReferencesManager = value; }
        }
        /* @@generated_ObjHash[GENERATED_OBJ_NAME = m_enterprise, GENERATED_OBJ_HASH = 1601923065] @@ */
        [DataMember(Name = "Enterprise", IsRequired = true)]
        private Enterprise m_enterprise = new Enterprise();

        /* @@generated_ObjPropertiesEnd@@ */
        /* @@generated_ObjMethods@@ */
    }

    #endregion

    #region Area
    [DataContract(Name = "Area", Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Area : Isa95Base {
        /// <summary>
        /// DataContractSerializer does not run this constructor when it deserializes an Area.
        /// </summary>
        public Area() {
            m_nObjectType = ObjectType.Area;
        }

        /// <summary>
        /// All three lists are required elements; a message missing one fails to deserialize
        /// instead of yielding an empty list.
        /// </summary>
        [DataMember(Name = "ProductionLines", IsRequired = true)]
        ListCollection<ProductionLine> m_ProductionLines = new ListCollection<ProductionLine>();
        public ListCollection<ProductionLine> ProductionLines {
            get { return m_ProductionLines; }
            set { m_ProductionLines = value; }
        }

        /// <summary>
        /// Serialized through the property's get and set accessors, unlike the neighbouring
        /// members, whose fields carry the attribute.
        /// </summary>
        [DataMember(Name = "WorkCells", IsRequired = true)]
        public ListCollection<WorkCell> WorkCells {
            get { return m_WorkCells; }
            set { m_WorkCells = value; }
        }

        [DataMember(Name = "StorageZones", IsRequired = true)]
        ListCollection<StorageZone> m_StorageZones = new ListCollection<StorageZone>();
        public ListCollection<StorageZone> StorageZones {
            get { return m_StorageZones; }
            set { m_StorageZones = value; }
        }

        public override string ToString() {
            StringBuilder strbToReturn = new StringBuilder();
            try {
                strbToReturn.AppendFormatSafe("{0}", base.ToString());
                // Only the counts of the child lists are logged, not their contents.
                strbToReturn.AppendFormatSafe("#ProductionLines: '{0}', ", this.ProductionLines.LogCount());
                strbToReturn.AppendFormatSafe("#WorkCells: '{0}', ", this.WorkCells.LogCount());
                strbToReturn.AppendFormatSafe("#StorageZones: '{0}'", this.StorageZones.LogCount());
            } catch {/*best effort*/}
            return strbToReturn.ToString();
        }
    }
    #endregion Area

    /* @@generated_ObjHash[GENERATED_OBJ_NAME = GetCMServiceDetailsResponse, GENERATED_OBJ_HASH = 2454001442] @@ */
    [DataContract(Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class GetCMServiceDetailsResponse {
        public GetCMServiceDetailsResponse() { }

        /* @@generated_ObjDataRefs[GENERATED_OBJ_NAME = DatabaseInstance, GENERATED_OBJ_VISIBILITY = public] @@ */
        [DataMember]
        public String DatabaseInstance;

        /* @@generated_ObjDataRefsEnd@@ */
        public override string ToString() {
            // Null is rendered as the text "null".
            return "DatabaseInstance: " + (DatabaseInstance == null ? "null" : DatabaseInstance);
        }
    }

    // ISO IEC 62264 external references
    #region ExternalReferences
    [DataContract(Name = "ExternalReferences", Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageUnit))]
    [KnownType(typeof(StorageZone))]
    [KnownType(typeof(Enterprise))]
    public class ExternalReferences : PersistBase {
        /* @@generated_ObjHash[GENERATED_OBJ_NAME = m_ReferencedObjects, GENERATED_OBJ_HASH = 2201106363] @@ */
        [DataMember(Name = "ReferencedObjects")]
        protected Dictionary<Isa95Base, Isa95Base> m_ReferencedObjects = new Dictionary<Isa95Base, Isa95Base>();
        /// <summary>
        /// DataContractSerializer writes the dictionary as key/value pairs; lookups use the default
        /// equality of Isa95Base.
        /// </summary>
        public Dictionary<Isa95Base, Isa95Base> ReferencedObjects {
            get { return m_ReferencedObjects; }
            set { m_ReferencedObjects = value; }
        }


        public override string ToString() {
            StringBuilder strbToReturn = new StringBuilder();
            try {
                strbToReturn.AppendFormatSafe("{0}", base.ToString());
                strbToReturn.AppendFormatSafe("ReferencedObjects: '{0}'", this.ReferencedObjects.Log());
            } catch {/*best effort*/}
            return strbToReturn.ToString();
        }
    }
    #endregion

    [DataContract(Name = "ObjectCreatedReport", Namespace = "http://www.oib-vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ObjectCreatedReport {
        /// <summary>
        /// Public fields are serialized directly under the names given, and all four are required
        /// on the wire.
        /// </summary>
        [DataMember(Name = "ID", IsRequired = true)]
        public Int32 m_nID;
        [DataMember(Name = "Name", IsRequired = true)]
        public String m_strName = string.Empty;
        [DataMember(Name = "Path", IsRequired = true)]
        public String m_strPath = string.Empty;
        /// <summary>
        /// Defaults to ObjectType.None when the report is built in code.
        /// </summary>
        [DataMember(Name = "ObjectType", IsRequired = true)]
        public ObjectType m_nObjectType = ObjectType.None;
        /* @@generated_ObjProperties@@ */
        /* @@generated_ObjMethods@@ */
    }
}
