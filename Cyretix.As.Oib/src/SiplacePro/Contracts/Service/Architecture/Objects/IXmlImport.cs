/*
 * Declares the sessionful WCF contract through which a client loads XML, either from a file name
 * or as a string, inspects its elements, and imports it into the object model. Each import
 * operation returns an Identity, and ImportXmlExtended also returns a flag. Several operations
 * take no arguments, among them ImportXml2, GetExportNodeList, Validate and the get_ accessors.
 * Their results can only come from what earlier calls on the same session left on the service
 * side. Every operation declares SiplaceProInterfaceFault as its fault type, so clients should
 * expect FaultException<SiplaceProInterfaceFault> rather than plain exceptions.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    using System;
    using System.Collections;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.Collections.Generic;

	/// <summary>
	/// SessionMode.Required makes WCF refuse to open this contract over a binding that cannot carry
	/// a session, which keeps a Load, an import and the parameterless getters on one server-side
	/// session.
	/// </summary>
	[ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IXmlImport", SessionMode=SessionMode.Required)]
	public interface IXmlImport : IChannelPing
	{
        /// <summary>
        /// The explicit Name fixes the wire operation name, so renaming the C# method would not
        /// change the action clients send.
        /// </summary>
        [OperationContract(Name="Initialize"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Initialize(bool bSecurity);
        /// <summary>
        /// Only the name string crosses the wire, so the file must be reachable by the service
        /// process; LoadXml is the alternative that carries the XML text itself.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void Load(string strFileName);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void LoadXml(string strXml);
        /// <summary>
        /// The ImportXml variants differ only in which extra inputs they accept: modifications,
        /// overwrite lists, skipped objects or modified setup lines.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml(Hashtable hashModifications);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml2();
        /// <summary>
        /// The parameterless Obsolete attribute only raises compiler warnings at call sites. The
        /// operation stays in the contract, and ImportXml3_Int below takes the same overwrites as
        /// List&lt;int&gt;.
        /// </summary>
        [Obsolete, FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        Identity ImportXml3(ObjectServerType[] overwrites);
        [Obsolete, FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        Identity ImportXml4(Hashtable hashModifications, ObjectServerType[] overwrites);
        /// <summary>
        /// The result pairs the imported Identity as Key with a bool as Value.
        /// ImportXmlExtended_Int is the List&lt;int&gt; counterpart.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete, OperationContract]
        KeyValuePair<Identity, bool> ImportXmlExtended(Hashtable hashModifications, ObjectServerType[] overwrites);
        /// <summary>
        /// This variant and ImportXml6 take overwrites as an untyped ArrayList and are not marked
        /// obsolete, unlike the ObjectServerType[] forms.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml5(Hashtable hashModifications, ArrayList listOverwrites);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity ImportXml6(Hashtable hashModifications, ArrayList listOverwrites, Hashtable hashModifiedSetupLines);
        /// <summary>
        /// XmlNode and XmlElement values are serialized as XML in the message, so each side works
        /// on its own copy of the elements it sends or receives.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Xml.XmlNode[] GetExportNodeList();
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Xml.XmlElement GetLineNodeFromSetupNode(System.Xml.XmlElement nodeSetup);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetFullPath(System.Xml.XmlElement node);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetAttributeValue(System.Xml.XmlElement node, string strAttributeName);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAttributeValue(System.Xml.XmlElement node, string strAttributeName, string strValue);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Xml.XmlElement FindIdentityNode(ICollection listNodes, System.Xml.XmlElement nodeFind);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList GetChildNodesFromParent(System.Xml.XmlElement parentNode);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        ArrayList GetChildNodesFromParent2(System.Xml.XmlElement parentNode, bool bSortByOrdinal);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        System.Xml.XmlElement GetObjectNodeFromOID(string strOID);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete, OperationContract]
        Identity ImportXml7(Hashtable hashModifications, ObjectServerType[] overwrites, string[] skipobjects);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        XmlValidation Validate();
        /// <summary>
        /// WCF cannot put OperationContract on properties, so each property is split into explicit
        /// get_ and set_ operations, with Name pinned to those accessor-style names.
        /// </summary>
        [OperationContract(Name="set_VisionDataAction"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void set_VisionDataAction(VisionDataActionType value);
        [OperationContract(Name="get_VisionDataAction"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        VisionDataActionType get_VisionDataAction();
        [OperationContract(Name="set_VisionDataAdvancedAction"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VisionDataAdvancedAction(int value);
        [OperationContract(Name="get_VisionDataAdvancedAction"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_VisionDataAdvancedAction();
        [OperationContract(Name="get_FileName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FileName();
        [OperationContract(Name="get_FileVersion"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FileVersion();
        [OperationContract(Name="get_ModelVersion"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ModelVersion();

        #region New methods
        /// <summary>
        /// Each _Int operation mirrors an obsolete one, with List&lt;int&gt; in place of
        /// ObjectServerType[] and int in place of VisionDataActionType or XmlValidation.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] Identity ImportXml3_Int(List<int> overwrites);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] Identity ImportXml4_Int(Hashtable hashModifications, List<int> overwrites);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] KeyValuePair<Identity, bool> ImportXmlExtended_Int(Hashtable hashModifications, List<int> overwrites);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] Identity ImportXml7_Int(Hashtable hashModifications, List<int> overwrites, string[] skipobjects);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] int Validate_Int();
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] void set_VisionDataAction_Int(int value);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))] int get_VisionDataAction_Int();
        #endregion
	}
}
