/*
 * Declares the WCF service contract through which clients load, create and edit generic line
 * device objects on a remote service. Whole objects travel as GenericLineDevice or Identity data
 * contracts. All later reads and writes name their target only by the int passed first as nOid.
 * Single values go through get_/set_ style operations and grouped values through out parameters.
 * The collections Comments, ExternalLinks, DrawPoints and CustomProperties have their own Add,
 * Remove and Clear operations. Every operation declares SiplaceProInterfaceFault as its typed
 * fault, so clients can catch it as a typed fault instead of a generic one.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.Drawing;
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so this
    /// contract can only be exposed over sessionful bindings. The Namespace is split over two
    /// concatenated literals and must stay identical on client and server, because it goes into the
    /// default action of every operation.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.line-interface.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGene" +
        "ricLineDevice", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IGenericLineDevice {
        
        /// <summary>
        /// Operation names must be unique within a WCF contract, so the two C# overloads of Load go
        /// on the wire as "Load" for the path string and "LoadFromId" for the int. Renaming either
        /// Name breaks existing clients even though the C# call sites still compile.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice Load(string strPathName);
        
        /// <summary>
        /// Takes the same argument as Load(string) and differs from it only by the added
        /// ReferencePreservingDataContractFormat attribute and its own operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat()]
        GenericLineDevice LoadNi(string strPathName);
        
        /// <summary>
        /// Second half of the Load overload pair, keyed by the int nOid instead of a path string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice Load(int nOid);

        /// <summary>
        /// Overload of LoadNi for an int nOid, renamed LoadFromIdNi on the wire for the same
        /// uniqueness reason as LoadFromId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat()]
        GenericLineDevice LoadNi(int nOid);
        
        /// <summary>
        /// The three CreateFromFolder variants all take nFolderId, and optionally a name and a user
        /// text. They are separate operations with distinct names, not one operation with optional
        /// arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice CreateFromFolder(int nFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice CreateFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        /// Counterparts of the CreateFromFolder operations with the same three argument shapes,
        /// returning only an Identity rather than a full GenericLineDevice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Marked Obsolete, so callers compiled against this interface get a compiler warning. It
        /// is still an operation contract, however, and DeleteFromIdentity stays exposed on the
        /// wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Identity identity);
        
        /// <summary>
        /// No Name is given, so the operation name is the method name GetIPAddressString. It is a
        /// separate operation from get_IPAddressString further down, even though both take nOid and
        /// return a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string GetIPAddressString(int nOid);
        
        /// <summary>
        /// Likewise a separate wire operation from set_IPAddressString, which has the same
        /// parameter types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PutIPAddressString(int nOid, string newVal);
        
        /// <summary>
        /// Returns the three extents through out parameters, which WCF carries back in the reply
        /// message. This contract has no single-axis getter for size, only the set_SizeX, set_SizeY
        /// and set_SizeZ setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SetSize(int nOid, double dX, double dY, double dZ);
        
        /// <summary>
        /// Uses the same out-parameter pattern as GetSize, for the zero point offset. Single axes
        /// can be written with set_OffsetZeroPointX/Y/Z but read only through this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint(int nOid, double dX, double dY, double dZ);
        
        /// <summary>
        /// From here on, properties are exposed as operations named after the get_/set_ accessor
        /// convention, with the Name strings fixing those names on the wire. Each takes nOid first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IPName")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_IPName(int nOid, string value);
        
        /// <summary>
        /// Takes the address as an int, while set_IPAddressString and PutIPAddressString take it as
        /// a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IPAddress")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_IPAddress(int nOid, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SoftwareVersion")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SoftwareVersion(int nOid, string value);
        
        /// <summary>
        /// The _Int suffix marks that the device type goes over the wire as a plain int. The only
        /// getter related to it by name is get_DeviceTypeName, which returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_DeviceType_Int(int nOid, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SizeZ(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZeroPointZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointZ(int nOid, double value);
        
        /// <summary>
        /// The only operation in this contract taking a System.Drawing type as its value, which is
        /// what the System.Drawing import serves here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Color(int nOid, System.Drawing.Color value);

        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceManufacturer")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_DeviceManufacturer(int nOid, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_EquipmentId")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_EquipmentId(int nOid, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IPAddressString")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_IPAddressString(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_IPAddressString")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_IPAddressString(int nOid, string value);
        
        /// <summary>
        /// OverallSizeX, OverallSizeY, ConveyorSizeY and the input and output conveyor X sizes each
        /// have both a getter and a setter. The SizeX/Y/Z and OffsetZeroPoint axes, by contrast,
        /// have only setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_OverallSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OverallSizeX(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OverallSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OverallSizeX(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_OverallSizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OverallSizeY(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OverallSizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OverallSizeY(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorSizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_ConveyorSizeY(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorSizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorSizeY(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_InputConveyorSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_InputConveyorSizeX(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_InputConveyorSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_InputConveyorSizeX(int nOid, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_OutputConveyorSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OutputConveyorSizeX(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OutputConveyorSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OutputConveyorSizeX(int nOid, double value);
        
        /// <summary>
        /// Read-only, since no set_DeviceTypeName exists; the device type is written through
        /// set_DeviceType_Int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DeviceTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_DeviceTypeName(int nOid);
        
        /// <summary>
        /// Comments are keyed by an int key1 with a string value. CommentsRemove takes that same
        /// key, and CommentsClear takes only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        
        /// <summary>
        /// Takes the same arguments as CommentsAdd, but it returns an int to the caller where
        /// CommentsAdd returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        
        /// <summary>
        /// ExternalLinks entries are added by value alone, as a nullable int that may be null, and
        /// removed by a position nIndex rather than by a key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        
        /// <summary>
        /// Swap and Move, taking two keys each, exist only for ExternalLinks among this contract's
        /// collections.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// DrawPoints pairs an int key with a nullable int value, so null can be sent as the value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DrawPointsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void DrawPointsAdd(int nOid, int key1, Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="DrawPointsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void DrawPointsRemove(int nOid, int key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="DrawPointsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void DrawPointsClear(int nOid);
        
        /// <summary>
        /// CustomProperties is the only collection here keyed by a string. Like DrawPoints, it
        /// takes a nullable int as its value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CustomPropertiesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CustomPropertiesAdd(int nOid, string key1, Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CustomPropertiesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CustomPropertiesRemove(int nOid, string key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CustomPropertiesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CustomPropertiesClear(int nOid);
    }
}
