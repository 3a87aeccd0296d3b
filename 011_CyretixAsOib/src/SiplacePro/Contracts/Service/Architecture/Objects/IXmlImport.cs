namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Xml;

    /// <summary>
    /// Xml import
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IXmlImport")]
    public interface IXmlImport
    {
        /// <summary>
        /// Initializes the bsecurity
        /// </summary>
        /// <param name="bSecurity">B security</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "Initialize")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Initialize(bool bSecurity);
        /// <summary>
        /// Loads the file name
        /// </summary>
        /// <param name="strFileName">File name</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Load(string strFileName);
        /// <summary>
        /// Loads the xml xml
        /// </summary>
        /// <param name="strXml">Xml</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LoadXml(string strXml);
        /// <summary>
        /// Imports the xml hash modifications
        /// </summary>
        /// <param name="hashModifications">Hash modifications</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml(Hashtable hashModifications);
        /// <summary>
        /// Imports the xml 2
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml2();
        /// <summary>
        /// Imports the xml3 overwrites
        /// </summary>
        /// <param name="overwrites">Overwrites</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity ImportXml3(ObjectServerType[] overwrites);
        /// <summary>
        /// Imports the xml4 hash modifications
        /// </summary>
        /// <param name="hashModifications">Hash modifications</param>
        /// <param name="overwrites">Overwrites</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity ImportXml4(Hashtable hashModifications, ObjectServerType[] overwrites);
        /// <summary>
        /// Imports the xml extended hash modifications
        /// </summary>
        /// <param name="hashModifications">Hash modifications</param>
        /// <param name="overwrites">Overwrites</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        KeyValuePair<Identity, bool> ImportXmlExtended(Hashtable hashModifications, ObjectServerType[] overwrites);
        /// <summary>
        /// Imports the xml5 hash modifications
        /// </summary>
        /// <param name="hashModifications">Hash modifications</param>
        /// <param name="listOverwrites">List overwrites</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml5(Hashtable hashModifications, ArrayList listOverwrites);
        /// <summary>
        /// Imports the xml6 hash modifications
        /// </summary>
        /// <param name="hashModifications">Hash modifications</param>
        /// <param name="listOverwrites">List overwrites</param>
        /// <param name="hashModifiedSetupLines">Hash modified setup lines</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml6(Hashtable hashModifications, ArrayList listOverwrites, Hashtable hashModifiedSetupLines);
        /// <summary>
        /// Gets the export node list
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        XmlNode[] GetExportNodeList();
        /// <summary>
        /// Gets the line node from setup node
        /// </summary>
        /// <param name="nodeSetup">Node setup</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        XmlElement GetLineNodeFromSetupNode(XmlElement nodeSetup);
        /// <summary>
        /// Gets the full path
        /// </summary>
        /// <param name="node">Node</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetFullPath(XmlElement node);
        /// <summary>
        /// Gets the attribute value
        /// </summary>
        /// <param name="node">Node</param>
        /// <param name="strAttributeName">Attribute name</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetAttributeValue(XmlElement node, string strAttributeName);
        /// <summary>
        /// Sets the attribute value
        /// </summary>
        /// <param name="node">Node</param>
        /// <param name="strAttributeName">Attribute name</param>
        /// <param name="strValue">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAttributeValue(XmlElement node, string strAttributeName, string strValue);
        /// <summary>
        /// Finds the identity node
        /// </summary>
        /// <param name="listNodes">List nodes</param>
        /// <param name="nodeFind">Node find</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        XmlElement FindIdentityNode(ICollection listNodes, XmlElement nodeFind);
        /// <summary>
        /// Gets the child nodes from parent
        /// </summary>
        /// <param name="parentNode">Parent node</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList GetChildNodesFromParent(XmlElement parentNode);
        /// <summary>
        /// Gets the child nodes from parent2
        /// </summary>
        /// <param name="parentNode">Parent node</param>
        /// <param name="bSortByOrdinal">B sort by ordinal</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList GetChildNodesFromParent2(XmlElement parentNode, bool bSortByOrdinal);
        /// <summary>
        /// Gets the object node from OID
        /// </summary>
        /// <param name="strOID">Str OID</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        XmlElement GetObjectNodeFromOID(string strOID);
        /// <summary>
        /// Imports the xml7 overwrites
        /// </summary>
        /// <param name="hashModifications">Hash modifications</param>
        /// <param name="overwrites">Overwrites</param>
        /// <param name="skipobjects">Skipobjects</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity ImportXml7(Hashtable hashModifications, ObjectServerType[] overwrites, string[] skipobjects);

        /// <summary>
        /// Obsolete only gives compiler warnings to callers and does not take the operation out of
        /// the contract, so existing clients can still call Validate. Validate_Int is the
        /// counterpart that returns an int instead of XmlValidation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        XmlValidation Validate();
        /// <summary>
        /// Sets the vision data action value
        /// </summary>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_VisionDataAction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_VisionDataAction(VisionDataActionType value);
        /// <summary>
        /// Gets the vision data action
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_VisionDataAction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        VisionDataActionType get_VisionDataAction();
        /// <summary>
        /// Sets the vision data advanced action value
        /// </summary>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_VisionDataAdvancedAction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionDataAdvancedAction(int value);
        /// <summary>
        /// Gets the vision data advanced action
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_VisionDataAdvancedAction")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VisionDataAdvancedAction();
        /// <summary>
        /// Gets the file name
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_FileName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FileName();
        /// <summary>
        /// Gets the file version
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_FileVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FileVersion();
        /// <summary>
        /// Gets the model version
        /// </summary>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_ModelVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ModelVersion();

        /// <summary>
        /// Counterpart of the obsolete ImportXml3 that takes the overwrite types as a list of ints
        /// instead of an ObjectServerType array. The OperationContract sets no Name, so the method
        /// name is the wire name and must stay unique within this contract; renaming the method
        /// breaks existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml3_Int(List<int> overwrites);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml4_Int(Hashtable hashModifications, List<int> overwrites);

        /// <summary>
        /// Counterpart of the obsolete ImportXmlExtended. Like that method, it returns the imported
        /// Identity paired with a bool rather than the Identity alone.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        KeyValuePair<Identity, bool> ImportXmlExtended_Int(Hashtable hashModifications, List<int> overwrites);

        /// <summary>
        /// Counterpart of the obsolete ImportXml7 that takes the overwrite types as ints;
        /// skipobjects stays a string array as before.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml7_Int(Hashtable hashModifications, List<int> overwrites, string[] skipobjects);

        /// <summary>
        /// Int counterpart of the obsolete Validate, which returns XmlValidation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int Validate_Int();

        /// <summary>
        /// Int counterpart of the obsolete set_VisionDataAction. Unlike that method it sets no
        /// Name, so its wire name is set_VisionDataAction_Int itself and does not clash with the
        /// fixed name set_VisionDataAction.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionDataAction_Int(int value);

        /// <summary>
        /// Int counterpart of the obsolete get_VisionDataAction, returning an int rather than
        /// VisionDataActionType. It is a separate operation from get_VisionDataAdvancedAction, even
        /// though that one also returns an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VisionDataAction_Int();
    }
}
