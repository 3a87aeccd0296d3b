/*
 * Declares two WCF service contracts, ITableInsert and ITableType, which clients reach over
 * session-based channels; both inherit IChannelPing, so its operations are exposed on the same
 * endpoints. Most operations come in pairs: an obsolete form that takes int object IDs and a
 * current form that takes long IDs. Each form has its own wire name, so WCF sees no clash between
 * them. Every operation declares SiplaceProInterfaceFault as a fault contract, so service errors
 * reach clients as typed faults. ITableInsert operations on an existing object pass nOid,
 * nParentId and nServerId together, while ITableType operations take a single nOid, a path name or
 * a list of IDs.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open this contract over a binding without session
    /// support, such as a plain basic HTTP binding. The two string pieces join into one namespace
    /// URI, which is part of the wire identity, so editing it breaks clients built against the
    /// existing contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "TableInsert", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITableInsert : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// CreateInitialized, Create and CreateWithInitialData are the only operations here that
        /// take no nOid, nParentId or nServerId. Each returns a TableInsert data contract rather
        /// than an ID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert CreateInitialized();
        
        /// <summary>
        /// The Obsolete message produces a compiler warning wherever the method is called, but the
        /// operation stays on the wire. An int OID stops at 2,147,483,647, so an OID such as
        /// 3,000,000,000 can only be passed through Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The explicit Name equals the method name, so renaming the C# method leaves the wire name
        /// unchanged, but editing the Name string breaks existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message still warns at call sites. This is the only form that passes
        /// the association as an AssociationId; both _Int forms below pass it as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// With no Name set, the method name itself becomes the operation name, so renaming this
        /// method changes the wire contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three object IDs are widened to long; aid stays an int, just as it does in the
        /// obsolete _Int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert Create();
        
        /// <summary>
        /// dcInitializeData travels as a serialized TableInsert data contract, and the operation
        /// sends one back in its reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert dcInitializeData);
        
        /// <summary>
        /// Returns a StaticTable, a different data contract from the Table returned by get_Table
        /// and get_TableNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable GetStaticTable(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable GetStaticTable_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// newVal is nullable, so a client may send null here; the long form widens both the IDs
        /// and newVal.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssignTable(int nOid, int nParentId, int nServerId, System.Nullable<int> newVal);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssignTable_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> newVal);
        
        /// <summary>
        /// This pair transfers the insert type as a plain int, while get_TableInsertType and
        /// set_TableInsertType transfer it as a TableInsertTypeId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableInsertType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TableInsertType_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Of the long-OID insert-type accessors, this pair and set_TableInsertType_Int_Long carry
        /// no Obsolete attribute.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableInsertType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_TableInsertType_Int_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TableInsertType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableInsertType_Int(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TableInsertType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_TableInsertType_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// All four accessors that take or return TableInsertTypeId are marked Obsolete, including
        /// the long-OID forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableInsertType")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId get_TableInsertType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete with no message, so callers get a warning even though this form already takes
        /// long IDs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableInsertType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId get_TableInsertType_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TableInsertType")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableInsertType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TableInsertType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_TableInsertType_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId value);
        
        /// <summary>
        /// get_TableNi and get_Table both return a Table and take the same identity triple; they
        /// are separate wire operations with separate names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_TableNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The Name values follow the get_/set_ property-accessor pattern, so each pair reads like
        /// one property even though every call is its own request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Table")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Table_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// value is nullable, so a client may send null; the long form widens value to
        /// Nullable&lt;long&gt; along with the IDs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Table")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Table(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Table_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Table_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The parameter nCouplerOid is nullable and is widened to long in the _Long form together
        /// with the three object IDs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_TableRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TableRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TableRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_TableRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// The return type is a non-nullable int, so a null passed to set_TableRef cannot come back
        /// as null through this getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TableRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns a long, which matches the Nullable&lt;long&gt; taken by set_TableRef_Long apart
        /// from nullability.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_TableRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        long get_TableRef_Long(long nOid, long nParentId, long nServerId);
    }
}


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;
    
    
    /// <summary>
    /// Also session-bound and fault-typed. Unlike ITableInsert, these operations identify a table
    /// type by a single nOid, by a path name or by a list of IDs.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "TableType", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITableType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Load(string) and Load(int) share a C# name, but WCF requires unique operation names
        /// within a contract. The Name values Load and LoadFromId keep them apart; without them,
        /// building the contract description fails.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType Load(string strPathName);
        
        /// <summary>
        /// LoadNi(string) and LoadNi(int) are split by name in the same way, as LoadNi and
        /// LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType LoadNi(string strPathName);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType Load(int nOid);
        
        /// <summary>
        /// The long form takes the separate wire name LoadFromId_Long, so it can coexist with
        /// LoadFromId on the same endpoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType Load_Long(long nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType LoadNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType LoadNi_Long(long nOid);
        
        /// <summary>
        /// Results come back keyed by long ID. Because a Dictionary holds each key once, an ID
        /// repeated in idsOfObjects can yield at most one entry. No int form of this operation is
        /// declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// The out parameters are returned in the reply message, so one call yields all three
        /// values pdX, pdY and pdZ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Has the same shape as GetSize: one nOid in, three doubles out through out parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Returns a single double. Only the OID type differs between this form and
        /// GetTrackWidth_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetTrackWidth(int nOid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double GetTrackWidth_Long(long nOid);
        
        /// <summary>
        /// Returns a bool together with the out value plNearestPin. lStartTrack remains an int in
        /// the long form; only nOid is widened.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool GetNearestPin(int nOid, int lStartTrack, out int plNearestPin);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool GetNearestPin_Long(long nOid, int lStartTrack, out int plNearestPin);
        
        /// <summary>
        /// Takes lPinNumber as an int and returns an int in both forms; only the OID changes type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int PinToTrack(int nOid, int lPinNumber);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int PinToTrack_Long(long nOid, int lPinNumber);
        
        /// <summary>
        /// pFeederType is nullable, so callers may omit a feeder type by sending null. The long
        /// form widens it to Nullable&lt;long&gt; together with nOid, while lStartTrack stays an
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AcceptStartTrack(int nOid, System.Nullable<int> pFeederType, int lStartTrack);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack_Long(long nOid, System.Nullable<long> pFeederType, int lStartTrack);
        
        /// <summary>
        /// feederType follows the same nullable, widened-in-the-long-form pattern as pFeederType in
        /// AcceptStartTrack.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetEffectiveTrackStep(int nOid, System.Nullable<int> feederType);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int GetEffectiveTrackStep_Long(long nOid, System.Nullable<long> feederType);
        
        /// <summary>
        /// Returns a bool for the given nOid and nullable feederType; IsFeederTypeAllowed_Long is
        /// the long-OID replacement named in the Obsolete message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsFeederTypeAllowed(int nOid, System.Nullable<int> feederType);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool IsFeederTypeAllowed_Long(long nOid, System.Nullable<long> feederType);
    }
}
