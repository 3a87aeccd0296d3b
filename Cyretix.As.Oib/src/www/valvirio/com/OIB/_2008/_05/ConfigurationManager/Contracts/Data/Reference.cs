namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Isa95Base", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Enterprise))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Site))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Area))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageUnit))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkCell))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProductionLine))]
    public class Isa95Base : PersistBase {
        
        private string CommentField;
        
        private System.Collections.Generic.Dictionary<string, string> CustomAttributesField;
        
        private string NameField;
        
        private ObjectType ObjectTypeField;
        
        private string PathField;
        
        private string ExtensionData1Field;
        
        private string ExtensionSchemaField;
        
        private System.Collections.Generic.Dictionary<int, int> PredecessorField;
        
        private System.Collections.Generic.Dictionary<int, int> SuccessorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Collections.Generic.Dictionary<string, string> CustomAttributes {
            get {
                return this.CustomAttributesField;
            }
            set {
                this.CustomAttributesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ObjectType ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                this.ObjectTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="ExtensionData", Order=5)]
        public string ExtensionData1 {
            get {
                return this.ExtensionData1Field;
            }
            set {
                this.ExtensionData1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string ExtensionSchema {
            get {
                return this.ExtensionSchemaField;
            }
            set {
                this.ExtensionSchemaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.Collections.Generic.Dictionary<int, int> Predecessor {
            get {
                return this.PredecessorField;
            }
            set {
                this.PredecessorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Collections.Generic.Dictionary<int, int> Successors {
            get {
                return this.SuccessorsField;
            }
            set {
                this.SuccessorsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Site : Isa95Base {
        
        private AreaCollection AreasField;
        
        private ProductionLineCollection ProductionLinesField;
        
        private WorkCellCollection WorkCellsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public AreaCollection Areas {
            get {
                return this.AreasField;
            }
            set {
                this.AreasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProductionLineCollection ProductionLines {
            get {
                return this.ProductionLinesField;
            }
            set {
                this.ProductionLinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkCellCollection WorkCells {
            get {
                return this.WorkCellsField;
            }
            set {
                this.WorkCellsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Area", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Area : Isa95Base {
        
        private ProductionLineCollection ProductionLinesField;
        
        private StorageZoneCollection StorageZonesField;
        
        private WorkCellCollection WorkCellsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProductionLineCollection ProductionLines {
            get {
                return this.ProductionLinesField;
            }
            set {
                this.ProductionLinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public StorageZoneCollection StorageZones {
            get {
                return this.StorageZonesField;
            }
            set {
                this.StorageZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WorkCellCollection WorkCells {
            get {
                return this.WorkCellsField;
            }
            set {
                this.WorkCellsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationUserPacket", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class NotificationUserPacket : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ClientEndpointField;
        
        private string ClientIdField;
        
        private UpdatePackage[] ListUpdatesField;
        
        private string TransactionIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientEndpoint {
            get {
                return this.ClientEndpointField;
            }
            set {
                this.ClientEndpointField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientId {
            get {
                return this.ClientIdField;
            }
            set {
                this.ClientIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdatePackage[] ListUpdates {
            get {
                return this.ListUpdatesField;
            }
            set {
                this.ListUpdatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionId {
            get {
                return this.TransactionIdField;
            }
            set {
                this.TransactionIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdatePackage", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class UpdatePackage : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private AssociationUpdate m_AssociationUpdateField;
        
        private int m_NewVersionField;
        
        private CMVariant m_ObjectField;
        
        private int m_OldVersionField;
        
        private PersistBase m_ParentObjectField;
        
        private Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.PropertyUpdate m_PropertyUpdateField;
        
        private UpdateType m_TypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AssociationUpdate m_AssociationUpdate {
            get {
                return this.m_AssociationUpdateField;
            }
            set {
                this.m_AssociationUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int m_NewVersion {
            get {
                return this.m_NewVersionField;
            }
            set {
                this.m_NewVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CMVariant m_Object {
            get {
                return this.m_ObjectField;
            }
            set {
                this.m_ObjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int m_OldVersion {
            get {
                return this.m_OldVersionField;
            }
            set {
                this.m_OldVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersistBase m_ParentObject {
            get {
                return this.m_ParentObjectField;
            }
            set {
                this.m_ParentObjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.PropertyUpdate m_PropertyUpdate {
            get {
                return this.m_PropertyUpdateField;
            }
            set {
                this.m_PropertyUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateType m_Type {
            get {
                return this.m_TypeField;
            }
            set {
                this.m_TypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssociationUpdate", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class AssociationUpdate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int m_AssociationIdField;
        
        private CMVariant m_KeyField;
        
        private CMVariant m_ValueField;
        
        private System.Collections.Generic.Dictionary<int, int> m_dictIndexesField;
        
        private int m_nIndexField;
        
        private int m_nIndex2Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int m_AssociationId {
            get {
                return this.m_AssociationIdField;
            }
            set {
                this.m_AssociationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CMVariant m_Key {
            get {
                return this.m_KeyField;
            }
            set {
                this.m_KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CMVariant m_Value {
            get {
                return this.m_ValueField;
            }
            set {
                this.m_ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, int> m_dictIndexes {
            get {
                return this.m_dictIndexesField;
            }
            set {
                this.m_dictIndexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int m_nIndex {
            get {
                return this.m_nIndexField;
            }
            set {
                this.m_nIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int m_nIndex2 {
            get {
                return this.m_nIndex2Field;
            }
            set {
                this.m_nIndex2Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CMVariant", Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<Isa95Base, Isa95Base>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, ExternalReferences>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObjectType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Faults.ConfigurationManagerFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProductionLine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Isa95Base))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PersistBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Site))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AreaCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Area))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProductionLineCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageZoneCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageUnitCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StorageUnit))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkCell))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkCellCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Enterprise))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SiteCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExternalReferences))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExternalReferencesManager))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectCreatedReport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectDeletedReport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConfigurationManager))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NotificationUserPacket))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdatePackage[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdatePackage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AssociationUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VarType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications.PropertyUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdateType))]
    public class CMVariant : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool BoolValueField;
        
        private System.DateTime DateTimeValueField;
        
        private double DoubleValueField;
        
        private int IntValueField;
        
        private object ReferenceTypeValueField;
        
        private string StringValueField;
        
        private VarType TypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BoolValue {
            get {
                return this.BoolValueField;
            }
            set {
                this.BoolValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateTimeValue {
            get {
                return this.DateTimeValueField;
            }
            set {
                this.DateTimeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DoubleValue {
            get {
                return this.DoubleValueField;
            }
            set {
                this.DoubleValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IntValue {
            get {
                return this.IntValueField;
            }
            set {
                this.IntValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object ReferenceTypeValue {
            get {
                return this.ReferenceTypeValueField;
            }
            set {
                this.ReferenceTypeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StringValue {
            get {
                return this.StringValueField;
            }
            set {
                this.StringValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VarType Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
}
