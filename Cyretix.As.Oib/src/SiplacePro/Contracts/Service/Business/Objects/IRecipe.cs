/*
 * Declares the session-bound WCF service contract that clients use to work on recipes addressed by
 * numeric object IDs. Through it they load recipes by path or ID, create them in a folder, read
 * and write single properties as paired get_ and set_ operations, run a few calculations, and edit
 * the ordered element and link lists a recipe holds. Most members come in twos: an obsolete form
 * taking a 32-bit OID and a form taking a 64-bit OID, each published under its own operation name.
 * Every operation except LoadAndGetNormalizedBoardData declares SiplaceProInterfaceFault as a
 * typed fault, and the contract also inherits the operations of IChannelPing.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    ///    
    ///   Defines the interface for service procedures related to
    ///        <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe"/>
    /// <para>
    ///    
    ///   
    /// </para>
    /// </summary>
    [ServiceContract(Namespace = "http://www.oib-host.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRecipe", SessionMode = SessionMode.Required)]
    public interface IRecipe : IChannelPing
    {
        /// <summary>
        /// Returns the Recipe for a 64-bit OID and, through the out parameter, its
        /// OptimizationLinks in the same reply, because WCF sends out parameters back in the
        /// response message next to the return value. This is the one operation here with no
        /// FaultContract, so a proxy generated from this contract declares no typed
        /// SiplaceProInterfaceFault for it. It is also the only operation taking a long nOid whose
        /// name has no _Long suffix, and it has no 32-bit twin.
        /// </summary>
        [OperationContract(Name = "LoadAndGetNormalizedBoardData")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadAndGetNormalizedBoardData(long nOid, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks optimizationLinks);

        /// <summary>
        /// This is the 32-bit twin of GetNormalizedBoardContent_Long. It returns only the
        /// OptimizationLinks, whereas LoadAndGetNormalizedBoardData also returns the Recipe. The
        /// Obsolete attribute with a message gives C# callers compiled against this interface
        /// warning CS0618. It changes nothing on the wire, so existing clients keep reaching the
        /// operation under its published name.
        /// </summary>
        [OperationContract(Name = "GetNormalizedBoardContent")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks GetNormalizedBoardContent(
            int nRecipeOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GetNormalizedBoardContent(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "GetNormalizedBoardContent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizationLinks GetNormalizedBoardContent_Long(
            long nRecipeOid);

        /// <summary>
        /// A service contract cannot expose properties, so each LotSize accessor becomes its own
        /// operation that takes the object's OID first. An int OID tops out at 2,147,483,647, so an
        /// object with OID 3,000,000,000 can only be reached through the _Long form declared below.
        /// </summary>
        [OperationContract(Name = "set_LotSize")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSize(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LotSize"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_LotSize_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSize_Long(long nOid, int value);

        /// <summary>
        /// This is the read side of the LotSize pair. The value is an int in both the 32-bit and
        /// the 64-bit OID form, so only the width of the key differs between the two operations.
        /// </summary>
        [OperationContract(Name = "get_LotSize")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSize(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LotSize"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_LotSize_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSize_Long(long nOid);

    
        /// <summary>
        /// Returns a NamedObjectBase for an int OID, with the Ni suffix used as it stands
        /// throughout this contract. This pair has no 64-bit form and carries a bare Obsolete
        /// attribute, so C# callers get warning CS0612 with no replacement named.
        /// </summary>
        [OperationContract(Name = "get_AsNamedObjectBaseNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        NamedObjectBase get_AsNamedObjectBaseNi(int nOid);
    
        /// <summary>
        /// This is the counterpart of get_AsNamedObjectBaseNi without the Ni suffix; both return
        /// NamedObjectBase. Each needs its own Name because WCF refuses to build a contract in
        /// which two operations share one.
        /// </summary>
        [OperationContract(Name = "get_AsNamedObjectBase")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        NamedObjectBase get_AsNamedObjectBase(int nOid);

        /// <summary>
        /// Opens the PrinterSetup group, which comes as an Ni getter, a plain getter, a value
        /// setter, a Ref setter and a Ref getter. Each exists in an obsolete int-OID form and a
        /// _Long form, and every name here is the wire name clients bind to.
        /// </summary>
        [OperationContract(Name = "get_PrinterSetupNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup get_PrinterSetupNi(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterSetupNi"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterSetupNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup get_PrinterSetupNi_Long(long nOid);
    
        /// <summary>
        /// Plain getter of the PrinterSetup pair. It returns the same PrinterSetup data type as the
        /// Ni getter above, and the two are kept apart on the wire only by their operation names.
        /// </summary>
        [OperationContract(Name = "get_PrinterSetup")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup get_PrinterSetup(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterSetup"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterSetup_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup get_PrinterSetup_Long(long nOid);

        /// <summary>
        /// The value is a nullable ID, so a caller may send null as well as an object ID. The value
        /// widens together with the key: nullable int here, nullable long in the _Long form. A
        /// caller moving to the _Long form must therefore change both arguments.
        /// </summary>
        [OperationContract(Name = "set_PrinterSetup")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterSetup(int nOid, System.Nullable<int> value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterSetup"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterSetup_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterSetup_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Ref variant of the PrinterSetup setter, taking the ID under the parameter name
        /// nCouplerOid. WCF uses parameter names as element names in the message, so renaming
        /// nCouplerOid would break existing clients even though C# callers would not notice.
        /// </summary>
        [OperationContract(Name = "set_PrinterSetupRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterSetupRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the ID of the object assigned to the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterSetup"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterSetupRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterSetupRef_Long(long nOid, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// The obsolete form returns the ID as an int, while get_PrinterSetupRef_Long returns a
        /// long. A caller switching forms must widen the variable that receives the result, not
        /// just the argument.
        /// </summary>
        [OperationContract(Name = "get_PrinterSetupRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PrinterSetupRef(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the ID of the object assigned to the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterSetup"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterSetupRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PrinterSetupRef_Long(long nOid);

        /// <summary>
        /// Opens the first PrinterBoard group, which has the same shape as PrinterSetup: an Ni
        /// getter, a getter, a setter, a Ref setter and a Ref getter, each in int and long OID
        /// forms and all typed with PrinterBoard.
        /// </summary>
        [OperationContract(Name = "get_PrinterBoardNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoardNi(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoardNi"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterBoardNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoardNi_Long(long nOid);
    
        /// <summary>
        /// Plain PrinterBoard getter for an int OID. It returns the same data type as
        /// get_PrinterBoardNi, and only the operation name tells the two apart for a client.
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard_Long(long nOid);

        /// <summary>
        /// Assigns the board by nullable ID, not by PrinterBoard data. A client therefore sends
        /// only a reference, and the PrinterBoard data returned by the getters above is never sent
        /// back through this operation.
        /// </summary>
        [OperationContract(Name = "set_PrinterBoard")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard(int nOid, System.Nullable<int> value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterBoard_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Ref setter for the board, again with the parameter named nCouplerOid. Because WCF puts
        /// parameter names into the message, that name is part of the wire contract just as the
        /// operation name is.
        /// </summary>
        [OperationContract(Name = "set_PrinterBoardRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardRef(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoardRef"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterBoardRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardRef_Long(long nOid, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// Like get_PrinterSetupRef, this returns an int ID for an int OID, while the _Long twin
        /// returns a long. Both the key and the result widen together.
        /// </summary>
        [OperationContract(Name = "get_PrinterBoardRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PrinterBoardRef(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoardRef"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterBoardRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PrinterBoardRef_Long(long nOid);

        /// <summary>
        /// The _Int suffix marks that the side travels as a plain int rather than as an enum, so
        /// the contract itself puts no range on the value. The 64-bit form keeps _Int and appends
        /// _Long, giving set_PrinterBoardSide_Int_Long.
        /// </summary>
        [OperationContract(Name = "set_PrinterBoardSide_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardSide_Int(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoardSide"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterBoardSide_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardSide_Int_Long(long nOid, int value);

        /// <summary>
        /// Opens the second printer-board group, marked by the 2 in each name. It repeats the first
        /// group member for member: the Ni getter, getter, setter, Ref setter, Ref getter and side
        /// setter, each in int and long forms and all using PrinterBoard.
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard2Ni")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard2Ni(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard2Ni"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard2Ni_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard2Ni_Long(long nOid);
    
        /// <summary>
        /// Plain getter of the second board slot. Its return type is the same PrinterBoard as for
        /// the first slot, so only the operation name selects the slot.
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard2")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard2(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard2"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard2_Long(long nOid);

        /// <summary>
        /// Setter for the second board slot by nullable ID. Passing the same ID to set_PrinterBoard
        /// and to this operation is not rejected by anything in this contract; both simply take an
        /// ID.
        /// </summary>
        [OperationContract(Name = "set_PrinterBoard2")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard2(int nOid, System.Nullable<int> value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard2"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterBoard2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard2_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Ref setter for the second board slot, with the same nCouplerOid parameter name as the
        /// other Ref setters, which keeps the message shape of all Ref setters alike.
        /// </summary>
        [OperationContract(Name = "set_PrinterBoard2Ref")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard2Ref(int nOid, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard2Ref"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterBoard2Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard2Ref_Long(long nOid, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// Returns the second slot's ID as an int; get_PrinterBoard2Ref_Long returns it as a long.
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard2Ref")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PrinterBoard2Ref(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoard2Ref"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_PrinterBoard2Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PrinterBoard2Ref_Long(long nOid);

        /// <summary>
        /// This is the side setter for the second board slot. Like set_PrinterBoardSide_Int, it
        /// takes a plain int that the contract does not constrain.
        /// </summary>
        [OperationContract(Name = "set_PrinterBoardSide2_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardSide2_Int(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.PrinterBoardSide2"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_PrinterBoardSide2_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardSide2_Int_Long(long nOid, int value);

        /// <summary>
        /// Loads by path name instead of OID, so this operation has no int/long pair and no
        /// Obsolete attribute. It keeps the name Load, while the int-OID overload of the same C#
        /// method is published as LoadFromId. WCF needs distinct operation names, because C#
        /// overloading alone would make the two collide.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe Load(string strPathName);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.Load(System.String)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadNi(string strPathName);

        /// <summary>
        /// The C# name Load is overloaded with Load(string) above, so this int-OID form is
        /// published as LoadFromId. Its 64-bit replacement has both a different C# name (Load_Long)
        /// and a different wire name (LoadFromId_Long).
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe Load(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.Load(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe Load_Long(long nOid);

        /// <summary>
        /// LoadNi is overloaded in the same way: the string form is published as LoadNi and this
        /// int form as LoadFromIdNi. Changing either Name would move the operation clients
        /// currently call.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadNi(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LoadNi(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe LoadNi_Long(long nOid);
    
        /// <summary>
        /// Batch load that takes a list of 64-bit OIDs and returns the recipes keyed by OID, so one
        /// round trip replaces many Load_Long calls. OperationContract has no Name here, so the
        /// wire name is the method name. Dictionary keys are unique, so an OID listed twice can
        /// appear at most once in the result.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// Opens the creation group. CreateFromFolder, CreateFromFolderWithName and
        /// CreateFromFolderWithNameUserText each return a Recipe for a folder ID, and each appears
        /// in an obsolete int form and a _Long form.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolder(int nFolderId);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CreateFromFolder(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// The variant that also takes a name and a user text as strings. Only the folder ID widens
        /// in the _Long form; both strings stay the same.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithNameUserText(
            int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CreateFromFolderWithNameUserText(System.Int64,System.String,System.String)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithNameUserText_Long(
            long nFolderId, string strName, string strUserText);

        /// <summary>
        /// The variant that takes a folder ID and a name but no user text. Its Name differs from
        /// the other creation variants because all three are separate operations on the wire.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithName(
            int nFolderId, string strName);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CreateFromFolderWithName(System.Int64,System.String)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe CreateFromFolderWithName_Long(
            long nFolderId, string strName);

        /// <summary>
        /// The CreateIdentity group mirrors the CreateFromFolder group, but each of its operations
        /// returns an Identity instead of a full Recipe, which keeps the reply smaller when only
        /// the identity is needed.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CreateIdentityFromFolder(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithNameUserText. It has the same
        /// three inputs and the same split into int and long folder IDs.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(
            int nFolderId, string strName, string strUserText);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CreateIdentityFromFolderWithNameUserText(System.Int64,System.String,System.String)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(
            long nFolderId, string strName, string strUserText);

        /// <summary>
        /// Identity-returning counterpart of CreateFromFolderWithName. Here the int form is
        /// declared on one line, and the _Long form splits its parameters over two lines.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CreateIdentityFromFolderWithName(System.Int64,System.String)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(
            long nFolderId, string strName);

        /// <summary>
        /// Deletes by Identity, the same type the CreateIdentity operations return. It is published
        /// as DeleteFromIdentity, has no OID-based pair, and carries a bare Obsolete attribute, so
        /// callers get warning CS0612 with no replacement named.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Identity identity);

        /// <summary>
        /// OperationContract has no Name here, so the wire names are the C# names DoesPCBCountMatch
        /// and DoesPCBCountMatch_Long. These already differ, so nothing collides. The nCompare
        /// argument stays an int in both forms; only the OID widens.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool DoesPCBCountMatch(int nOid, int nCompare);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.DoesPCBCountMatch(System.Int64,System.Int32)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool DoesPCBCountMatch_Long(long nOid, int nCompare);

        /// <summary>
        /// Returns the production time as a double for the given OID. Like the other calculations
        /// below, it uses the method name as its operation name.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetProductionTime(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GetProductionTime(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetProductionTime_Long(long nOid);

        /// <summary>
        /// Returns the placement rate as a double. Its _Long twin differs only in the width of the
        /// OID it takes.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetPlacementRate(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GetPlacementRate(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetPlacementRate_Long(long nOid);

        /// <summary>
        /// Returns four results through out parameters on a void operation: X, Y and Z as doubles
        /// and pbReturn as a bool. All four travel back in the reply message. bRightSideFixed is
        /// the only input besides the OID.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetPCBOffsetToPlacementNest(
            int nOid, 
            bool bRightSideFixed, 
            out double pdX, 
            out double pdY, 
            out double pdZ, 
            out bool pbReturn);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GetPCBOffsetToPlacementNest(System.Int64,System.Boolean,System.Double@,System.Double@,System.Double@,System.Boolean@)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetPCBOffsetToPlacementNest_Long(
            long nOid, 
            bool bRightSideFixed, 
            out double pdX, 
            out double pdY, 
            out double pdZ, 
            out bool pbReturn);

        /// <summary>
        /// The two booleans choose separately whether feeders and whether components are set fixed,
        /// so one call can cover either group, both, or neither.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed(int nOid, bool bSetFeedersFixed, bool bSetComponentsFixed);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.SetAllFixed(System.Int64,System.Boolean,System.Boolean)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed_Long(long nOid, bool bSetFeedersFixed, bool bSetComponentsFixed);

        /// <summary>
        /// Mirror of SetAllFixed, with the same two independent flags for feeders and components.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllUnFixed(int nOid, bool bSetFeedersUnFixed, bool bSetComponentsUnFixed);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.SetAllUnFixed(System.Int64,System.Boolean,System.Boolean)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllUnFixed_Long(long nOid, bool bSetFeedersUnFixed, bool bSetComponentsUnFixed);

        /// <summary>
        /// Returns the combined board width as a double. GetCombinedBoardLength below returns the
        /// length in the same way.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetCombinedBoardWidth(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GetCombinedBoardWidth(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetCombinedBoardWidth_Long(long nOid);

        /// <summary>
        /// Length counterpart of GetCombinedBoardWidth. It has the same signature shape, so it has
        /// the same int and long split.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetCombinedBoardLength(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GetCombinedBoardLength(System.Int64)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double GetCombinedBoardLength_Long(long nOid);

        /// <summary>
        /// Takes a count of boards as an int and returns an int. It pairs with
        /// CalculateLotsizeBoardFromAssembledPCBs below, which goes the other way, and both mirror
        /// the LotSizeBoards and LotSizeAssembledPCBs properties further down.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateLotsizeAssembledPCBsFromBoard(int nOid, int lLotsizeBoards);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CalculateLotsizeAssembledPCBsFromBoard(System.Int64,System.Int32)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateLotsizeAssembledPCBsFromBoard_Long(long nOid, int lLotsizeBoards);

        /// <summary>
        /// The reverse calculation: it takes a count of assembled PCBs and returns a count of
        /// boards. The lot-size argument stays an int in the _Long form.
        /// </summary>
        [OperationContract()]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateLotsizeBoardFromAssembledPCBs(int nOid, int lLotsizeAssembledPCBs);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        <see cref="M:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CalculateLotsizeBoardFromAssembledPCBs(System.Int64,System.Int32)"/>
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateLotsizeBoardFromAssembledPCBs_Long(long nOid, int lLotsizeAssembledPCBs);

        /// <summary>
        /// Sets ConveyorLane from a plain int; the _Int suffix marks that form. Its 64-bit twin
        /// keeps _Int and appends _Long.
        /// </summary>
        [OperationContract(Name = "set_ConveyorLane_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLane_Int(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.ConveyorLane"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_ConveyorLane_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLane_Int_Long(long nOid, int value);

        /// <summary>
        /// The enum-typed setter exists only with an int OID. For a 64-bit OID, the lane is set
        /// through set_ConveyorLane_Int_Long with a plain int value instead of a ConveyorLaneType.
        /// </summary>
        [OperationContract(Name = "set_ConveyorLane")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLane(int nOid, ConveyorLaneType value);

        /// <summary>
        /// Sets RecipeCycleTime as an int. This contract declares only the setter for this
        /// property.
        /// </summary>
        [OperationContract(Name = "set_RecipeCycleTime")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeCycleTime(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.RecipeCycleTime"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_RecipeCycleTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeCycleTime_Long(long nOid, int value);

        /// <summary>
        /// Sets the GenerateTraceInformation flag as a bool; the obsolete and _Long forms differ
        /// only in the key.
        /// </summary>
        [OperationContract(Name = "set_GenerateTraceInformation")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GenerateTraceInformation(int nOid, bool value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.GenerateTraceInformation"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_GenerateTraceInformation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GenerateTraceInformation_Long(long nOid, bool value);

        /// <summary>
        /// Sets AverageUtilization as a double, the only floating-point property setter in this
        /// contract.
        /// </summary>
        [OperationContract(Name = "set_AverageUtilization")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AverageUtilization(int nOid, double value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.AverageUtilization"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_AverageUtilization_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AverageUtilization_Long(long nOid, double value);

        /// <summary>
        /// Sets SplitTableModeSetting from a plain int. The enum-typed form follows as
        /// set_SplitTableModeSetting, and the _Long form is available only for the int-typed
        /// setter.
        /// </summary>
        [OperationContract(Name = "set_SplitTableModeSetting_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.SplitTableModeSetting"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_SplitTableModeSetting_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting_Int_Long(long nOid, int value);

        /// <summary>
        /// Enum-typed SplitTableMode setter, declared only with an int OID, in the same way as
        /// set_ConveyorLane.
        /// </summary>
        [OperationContract(Name = "set_SplitTableModeSetting")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SplitTableModeSetting(int nOid, SplitTableMode value);

        /// <summary>
        /// Sets SpecialHandling from a plain int, with no enum-typed overload declared alongside
        /// it.
        /// </summary>
        [OperationContract(Name = "set_SpecialHandling_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpecialHandling_Int(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.SpecialHandling"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_SpecialHandling_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SpecialHandling_Int_Long(long nOid, int value);

        /// <summary>
        /// Sets FractionNumber as an int; FractionCount below is set the same way and
        /// independently.
        /// </summary>
        [OperationContract(Name = "set_FractionNumber")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FractionNumber(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.FractionNumber"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_FractionNumber_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FractionNumber_Long(long nOid, int value);

        /// <summary>
        /// Sets FractionCount as an int. Nothing in this contract ties its value to FractionNumber;
        /// each is set by its own call.
        /// </summary>
        [OperationContract(Name = "set_FractionCount")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FractionCount(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.FractionCount"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_FractionCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FractionCount_Long(long nOid, int value);

        /// <summary>
        /// Sets CheckIntegrityForAllConveyorLanes as a bool.
        /// </summary>
        [OperationContract(Name = "set_CheckIntegrityForAllConveyorLanes")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckIntegrityForAllConveyorLanes(int nOid, bool value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.CheckIntegrityForAllConveyorLanes"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_CheckIntegrityForAllConveyorLanes_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckIntegrityForAllConveyorLanes_Long(long nOid, bool value);

        /// <summary>
        /// The spelling Optimzation appears in the method name, the operation Name and the _Long
        /// variant. Clients match on the Name string, so correcting it in only one place would
        /// split the pair on the wire.
        /// </summary>
        [OperationContract(Name = "set_BoardElement2OptimzationMode_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardElement2OptimzationMode_Int(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.BoardElement2OptimzationMode"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_BoardElement2OptimzationMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardElement2OptimzationMode_Int_Long(long nOid, int value);

        /// <summary>
        /// Reads QuantityUnlimited as a bool. Unlike most flags in this contract, it has both a
        /// getter and a setter.
        /// </summary>
        [OperationContract(Name = "get_QuantityUnlimited")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_QuantityUnlimited(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.QuantityUnlimited"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_QuantityUnlimited_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_QuantityUnlimited_Long(long nOid);

        /// <summary>
        /// Setter paired with get_QuantityUnlimited, taking a bool under the same OID rules.
        /// </summary>
        [OperationContract(Name = "set_QuantityUnlimited")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_QuantityUnlimited(int nOid, bool value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.QuantityUnlimited"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_QuantityUnlimited_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_QuantityUnlimited_Long(long nOid, bool value);
    
        /// <summary>
        /// Reads ConveyorLane2 as a plain int; its _Long twin keeps _Int and appends _Long.
        /// </summary>
        [OperationContract(Name = "get_ConveyorLane2_Int")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorLane2_Int(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.ConveyorLane2"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_ConveyorLane2_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorLane2_Int_Long(long nOid);
    
        /// <summary>
        /// Enum-typed getter for ConveyorLane2 with an int OID.
        /// </summary>
        [OperationContract(Name = "get_ConveyorLane2")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorLaneType get_ConveyorLane2(int nOid);
        /// <summary>
        /// Enum-typed getter with a 64-bit OID. It carries a bare Obsolete attribute even though it
        /// takes a long, so C# callers get warning CS0612. The int-valued
        /// get_ConveyorLane2_Int_Long reads the same property without that warning.
        /// </summary>
        [OperationContract(Name = "get_ConveyorLane2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        ConveyorLaneType get_ConveyorLane2_Long(long nOid);

        /// <summary>
        /// Reads LotSizeBoards as an int; it has a getter and a setter, like LotSizeAssembledPCBs.
        /// </summary>
        [OperationContract(Name = "get_LotSizeBoards")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSizeBoards(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LotSizeBoards"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_LotSizeBoards_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSizeBoards_Long(long nOid);

        /// <summary>
        /// Writes LotSizeBoards. The calculation operations above convert between this figure and
        /// LotSizeAssembledPCBs without storing anything.
        /// </summary>
        [OperationContract(Name = "set_LotSizeBoards")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSizeBoards(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LotSizeBoards"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_LotSizeBoards_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSizeBoards_Long(long nOid, int value);

        /// <summary>
        /// Reads LotSizeAssembledPCBs as an int for the given OID.
        /// </summary>
        [OperationContract(Name = "get_LotSizeAssembledPCBs")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSizeAssembledPCBs(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LotSizeAssembledPCBs"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_LotSizeAssembledPCBs_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSizeAssembledPCBs_Long(long nOid);

        /// <summary>
        /// Writes LotSizeAssembledPCBs. The value is an int in both the int-OID and the long-OID
        /// form.
        /// </summary>
        [OperationContract(Name = "set_LotSizeAssembledPCBs")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSizeAssembledPCBs(int nOid, int value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LotSizeAssembledPCBs"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_LotSizeAssembledPCBs_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSizeAssembledPCBs_Long(long nOid, int value);

        /// <summary>
        /// Read-only bool: the contract declares only a getter for IsMatchingPanelCount.
        /// </summary>
        [OperationContract(Name = "get_IsMatchingPanelCount")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsMatchingPanelCount(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.IsMatchingPanelCount"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_IsMatchingPanelCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsMatchingPanelCount_Long(long nOid);

        /// <summary>
        /// Read-only bool for IsAnyPanelCountZero, again with only a getter declared.
        /// </summary>
        [OperationContract(Name = "get_IsAnyPanelCountZero")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAnyPanelCountZero(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.IsAnyPanelCountZero"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_IsAnyPanelCountZero_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAnyPanelCountZero_Long(long nOid);

        /// <summary>
        /// Sets EnableProxyMode as a bool; only the setter appears in this contract.
        /// </summary>
        [OperationContract(Name = "set_EnableProxyMode")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnableProxyMode(int nOid, bool value);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        setting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.EnableProxyMode"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "set_EnableProxyMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnableProxyMode_Long(long nOid, bool value);

        /// <summary>
        /// Opens the Line group, shaped like the PrinterSetup group: Ni getter, getter, setter, Ref
        /// setter and Ref getter, each in int and long OID forms.
        /// </summary>
        [OperationContract(Name = "get_LineNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_LineNi(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.LineNi"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_LineNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_LineNi_Long(long nOid);
    
        /// <summary>
        /// Plain getter of Line for an int OID, returning the same Line data type as get_LineNi.
        /// </summary>
        [OperationContract(Name = "get_Line")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_Line(int nOid);
        /// <summary>
        /// The 64-bit form of the plain Line getter, declared without XML documentation but with
        /// the same attributes as the other _Long operations.
        /// </summary>
        [OperationContract(Name = "get_Line_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_Line_Long(long nOid);

        /// <summary>
        /// Assigns the line by nullable int ID rather than by Line data, so a client sends only a
        /// reference.
        /// </summary>
        [OperationContract(Name = "set_Line")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Line(int nOid, System.Nullable<int> value);
        /// <summary>
        /// 64-bit form of set_Line: both the key and the nullable ID become long.
        /// </summary>
        [OperationContract(Name = "set_Line_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Line_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Ref setter for Line, using the nCouplerOid parameter name shared by every Ref setter in
        /// this contract.
        /// </summary>
        [OperationContract(Name = "set_LineRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineRef(int nOid, System.Nullable<int> nCouplerOid);
        /// <summary>
        /// 64-bit Ref setter for Line. Its parameter names must stay as declared, because WCF
        /// builds the message elements from them.
        /// </summary>
        [OperationContract(Name = "set_LineRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LineRef_Long(long nOid, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// Returns the Line ID as an int for an int OID.
        /// </summary>
        [OperationContract(Name = "get_LineRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LineRef(int nOid);
        /// <summary>
        /// Returns the Line ID as a long. A caller moving from get_LineRef must widen the receiving
        /// variable.
        /// </summary>
        [OperationContract(Name = "get_LineRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_LineRef_Long(long nOid);

        /// <summary>
        /// Opens the Setup group, with the same five-member shape as the Line group, using the
        /// Setup data type.
        /// </summary>
        [OperationContract(Name = "get_SetupNi")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_SetupNi(int nOid);
        
        /// <summary>
        ///    
        ///   Service operation for
        ///        getting the 
        ///        <see cref="P:Cyretix.As.Oib.SiplacePro.Core.Business.Objects.Recipe.SetupNi"/>
        ///        property.
        /// <para>
        ///    
        ///   
        /// </para>
        /// </summary>
        [OperationContract(Name = "get_SetupNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_SetupNi_Long(long nOid);
    
        /// <summary>
        /// Plain getter of Setup for an int OID.
        /// </summary>
        [OperationContract(Name = "get_Setup")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_Setup(int nOid);
        /// <summary>
        /// 64-bit form of get_Setup, with no XML documentation and the same fault contract as its
        /// neighbours.
        /// </summary>
        [OperationContract(Name = "get_Setup_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_Setup_Long(long nOid);

        /// <summary>
        /// Assigns Setup by nullable int ID.
        /// </summary>
        [OperationContract(Name = "set_Setup")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Setup(int nOid, System.Nullable<int> value);
        /// <summary>
        /// 64-bit form of set_Setup, with both the OID and the nullable ID as long.
        /// </summary>
        [OperationContract(Name = "set_Setup_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Setup_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Ref setter for Setup, with the parameter named nCouplerOid.
        /// </summary>
        [OperationContract(Name = "set_SetupRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupRef(int nOid, System.Nullable<int> nCouplerOid);
        /// <summary>
        /// 64-bit Ref setter for Setup.
        /// </summary>
        [OperationContract(Name = "set_SetupRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SetupRef_Long(long nOid, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// Returns the Setup ID as an int.
        /// </summary>
        [OperationContract(Name = "get_SetupRef")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SetupRef(int nOid);
        /// <summary>
        /// Returns the Setup ID as a long.
        /// </summary>
        [OperationContract(Name = "get_SetupRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_SetupRef_Long(long nOid);

        /// <summary>
        /// Adds a comment entry under an int key with a string value and returns an int. Its _Long
        /// twin returns a long, so the width of the result follows the width of the OID while key1
        /// stays an int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// 64-bit form of CommentsAdd2, returning a long, whereas CommentsAdd_Long returns nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Adds a comment under key1 without returning anything. Compare CommentsAdd2, which takes
        /// the same arguments but returns a number.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        /// <summary>
        /// 64-bit void form of CommentsAdd; key1 remains an int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Removes a comment by its int key; only the OID widens in the _Long form.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        /// <summary>
        /// 64-bit form of CommentsRemove.
        /// </summary>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clears every comment of the recipe identified by the OID; it takes no key.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        /// <summary>
        /// 64-bit form of CommentsClear.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// Opens the first of four list groups: BoardElements, Board2Elements,
        /// WaferLevelPackageBoardElements and ExternalLinks. Each group offers Add by nullable ID,
        /// Remove by index, Clear, Swap of two keys, and Move from one key to another. Positions
        /// stay int even in the _Long forms; only the OID and the added ID widen.
        /// </summary>
        [OperationContract(Name = "BoardElementsAdd")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsAdd(int nOid, System.Nullable<int> value);
        /// <summary>
        /// 64-bit Add: the recipe OID and the element ID are both long, while the list positions
        /// used by the other operations stay int.
        /// </summary>
        [OperationContract(Name = "BoardElementsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsAdd_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Removes by list index, not by element ID, so the element to remove is chosen by its
        /// position rather than by its OID.
        /// </summary>
        [OperationContract(Name = "BoardElementsRemove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsRemove(int nOid, int nIndex);
        /// <summary>
        /// 64-bit Remove; the index is still an int.
        /// </summary>
        [OperationContract(Name = "BoardElementsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Empties the board element list of the given recipe.
        /// </summary>
        [OperationContract(Name = "BoardElementsClear")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsClear(int nOid);
        /// <summary>
        /// 64-bit form of BoardElementsClear.
        /// </summary>
        [OperationContract(Name = "BoardElementsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsClear_Long(long nOid);

        /// <summary>
        /// Swaps the entries at two int keys. Passing the same key twice is not rejected by this
        /// signature.
        /// </summary>
        [OperationContract(Name = "BoardElementsSwap")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// 64-bit form of BoardElementsSwap.
        /// </summary>
        [OperationContract(Name = "BoardElementsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo. It differs from Swap in that it takes a source
        /// and a target rather than two equal peers.
        /// </summary>
        [OperationContract(Name = "BoardElementsMove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// 64-bit form of BoardElementsMove.
        /// </summary>
        [OperationContract(Name = "BoardElementsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BoardElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Board2Elements group: the same five list operations, applied to the second board element
        /// list.
        /// </summary>
        [OperationContract(Name = "Board2ElementsAdd")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsAdd(int nOid, System.Nullable<int> value);
        /// <summary>
        /// 64-bit Add for the second board element list.
        /// </summary>
        [OperationContract(Name = "Board2ElementsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsAdd_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Removes from the second list by int index.
        /// </summary>
        [OperationContract(Name = "Board2ElementsRemove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsRemove(int nOid, int nIndex);
        /// <summary>
        /// 64-bit Remove for the second list.
        /// </summary>
        [OperationContract(Name = "Board2ElementsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Empties the second board element list; the first list is left to BoardElementsClear.
        /// </summary>
        [OperationContract(Name = "Board2ElementsClear")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsClear(int nOid);
        /// <summary>
        /// 64-bit form of Board2ElementsClear.
        /// </summary>
        [OperationContract(Name = "Board2ElementsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsClear_Long(long nOid);

        /// <summary>
        /// Swaps two positions in the second list.
        /// </summary>
        [OperationContract(Name = "Board2ElementsSwap")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// 64-bit Swap for the second list.
        /// </summary>
        [OperationContract(Name = "Board2ElementsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves an entry within the second list from nKeyFrom to nKeyTo.
        /// </summary>
        [OperationContract(Name = "Board2ElementsMove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// 64-bit Move for the second list.
        /// </summary>
        [OperationContract(Name = "Board2ElementsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Board2ElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// WaferLevelPackageBoardElements group, with the same five operations and the same types
        /// as the two board element groups.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsAdd")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsAdd(int nOid, System.Nullable<int> value);
        /// <summary>
        /// 64-bit Add for the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsAdd_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Removes from the wafer-level package list by int index.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsRemove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsRemove(int nOid, int nIndex);
        /// <summary>
        /// 64-bit Remove for the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Empties the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsClear")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsClear(int nOid);
        /// <summary>
        /// 64-bit form of the wafer-level package Clear.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsClear_Long(long nOid);

        /// <summary>
        /// Swaps two positions in the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsSwap")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// 64-bit Swap for the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves an entry within the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsMove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// 64-bit Move for the wafer-level package list.
        /// </summary>
        [OperationContract(Name = "WaferLevelPackageBoardElementsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void WaferLevelPackageBoardElementsMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// ExternalLinks group, the last list in the contract. It has the same Add, Remove, Clear,
        /// Swap and Move operations, with a nullable ID for Add.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);
        /// <summary>
        /// 64-bit Add for external links, taking a nullable long ID.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Removes an external link by int index.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        /// <summary>
        /// 64-bit Remove for external links.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Empties the external link list of the recipe.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        /// <summary>
        /// 64-bit form of ExternalLinksClear.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Swaps two external links by int key.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        /// <summary>
        /// 64-bit Swap for external links.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Moves an external link from nKeyFrom to nKeyTo.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// 64-bit Move for external links, the final operation of the contract; like every other
        /// operation except LoadAndGetNormalizedBoardData, it declares SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
