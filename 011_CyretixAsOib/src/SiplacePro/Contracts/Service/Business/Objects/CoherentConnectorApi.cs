using System;
using System.ServiceModel;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using System.Xml.Schema;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region LeadColumn

    /// <summary>
    /// Service contract for the LeadColumn BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadColumn", SessionMode = SessionMode.Required)]
    public interface ILeadColumn
    {
	    #region Operation Contracts
	    /// <summary>
		/// CreateInitialized service operation
		/// </summary>
		/// <returns>The initialized DC</returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadColumn CreateInitialized(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, Color? objColor);

	    /// <summary>
        /// Returns all LeadColumn attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadColumn Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Marked obsolete without a message, so compiled callers only get a warning. WCF still
        /// publishes the operation. Its wire name stays "AssociationChanged" whatever the method is
        /// called. The SOAP action is built from the contract namespace, the contract name and this
        /// Name, so changing Name breaks every client bound to the old action. The first three
        /// arguments identify the BO in the same way as in Reload. aid is sent as an AssociationId
        /// value.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// No Name is given, so the operation name and SOAP action are taken from the method name.
        /// Renaming this method therefore changes the wire contract. It takes the same arguments as
        /// AssociationChanged, except that aid is a plain int. WCF rejects a contract with two
        /// operations of the same name, so this method must keep a name that differs from
        /// "AssociationChanged". The operation is not one-way: the client blocks until the server
        /// replies, and a server-side error arrives as a SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadColumn Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadColumn CreateWithInitialData(LeadColumn dcInitializeData);

        
        /// <summary>
        /// Sets the BoolProp value.
        /// </summary>
		[OperationContract(Name = "set_FeatureIsBright")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Diameter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_DiameterTol")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);

        #endregion Operation Contracts
    }

    #endregion LeadColumn

    #region LeadCorner

    /// <summary>
    /// Service contract for the LeadCorner BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadCorner", SessionMode = SessionMode.Required)]
    public interface ILeadCorner
    {
	    #region Operation Contracts
	    /// <summary>
		/// CreateInitialized service operation
		/// </summary>
		/// <returns>The initialized DC</returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadCorner CreateInitialized(Color? objColor);

	    /// <summary>
        /// Returns all LeadCorner attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadCorner Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same shape as the association operations in ILeadColumn. The shared name does not
        /// collide across contracts, because each interface has its own namespace and contract
        /// name, and both go into the action. The Obsolete mark has no effect on what WCF exposes;
        /// only compiled callers are warned.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The method name is the wire name here, as in ILeadColumn. aid travels as an int, so a
        /// caller can pass a raw value without the AssociationId type. The server, not this
        /// contract, decides what an unknown value does. Failures come back as
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadCorner Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadCorner CreateWithInitialData(LeadCorner dcInitializeData);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);

        #endregion Operation Contracts
    }

    #endregion LeadCorner

    #region LeadGullwing

    /// <summary>
    /// Service contract for the LeadGullwing BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadGullwing", SessionMode = SessionMode.Required)]
    public interface ILeadGullwing
    {
	    #region Operation Contracts
	    /// <summary>
		/// CreateInitialized service operation
		/// </summary>
		/// <returns>The initialized DC</returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadGullwing CreateInitialized(int? nReflectivity, double? dSizeTolX, double? dSizeTolY, double? dLength, double? dWidth, double? dContactY, double? dContactX, Color? objColor, double? dNotchWidth);

        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);

	    /// <summary>
        /// Returns all LeadGullwing attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadGullwing Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This Obsolete carries no message, unlike the one on set_Angle in this contract. Both
        /// still compile into the contract and stay callable over the wire. The explicit Name keeps
        /// the action fixed if the method is renamed. Removing the method would drop the operation
        /// for every client of ILeadGullwing.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The operation name comes from the method name, because no Name is set. The three leading
        /// ints locate the BO in the same way as in Reload. The contract requires a session
        /// (SessionMode.Required), so this call must use a binding that supports sessions, like
        /// every other operation here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadGullwing Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadGullwing CreateWithInitialData(LeadGullwing dcInitializeData);

        
        /// <summary>
        /// Sets the IntProp value.
        /// </summary>
		[OperationContract(Name = "set_Reflectivity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeTolX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeTolY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Length")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Length(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Width")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Width(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_ContactY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ContactY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_ContactX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ContactX(int nOid, int nParentId, int nServerId, double value);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_NotchWidth")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NotchWidth(int nOid, int nParentId, int nServerId, double value);

        #endregion Operation Contracts
    }

    #endregion LeadGullwing

    #region LeadJBend

    /// <summary>
    /// Service contract for the LeadJBend BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadJBend", SessionMode = SessionMode.Required)]
    public interface ILeadJBend
    {
	    #region Operation Contracts
	    /// <summary>
		/// CreateInitialized service operation
		/// </summary>
		/// <returns>The initialized DC</returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadJBend CreateInitialized(Color? objColor, int? nReflectivity, double? dSizeTolX, double? dSizeTolY, double? dWidth, double? dLength);

        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);

	    /// <summary>
        /// Returns all LeadJBend attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadJBend Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// As in the other lead contracts, this obsolete overload keeps its wire name through the
        /// explicit Name. It takes aid as AssociationId. Only the compiler sees the Obsolete mark.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The int form of the association call. Its wire name equals the method name, so keep the
        /// method name stable. It must stay distinct from "AssociationChanged" within ILeadJBend,
        /// or WCF refuses the contract when the service or proxy is built.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadJBend Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadJBend CreateWithInitialData(LeadJBend dcInitializeData);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);
        
        /// <summary>
        /// Sets the IntProp value.
        /// </summary>
		[OperationContract(Name = "set_Reflectivity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Reflectivity(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeTolX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeTolY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Width")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Width(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Length")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Length(int nOid, int nParentId, int nServerId, double value);

        #endregion Operation Contracts
    }

    #endregion LeadJBend

    #region LeadPinRectangle

    /// <summary>
    /// Service contract for the LeadPinRectangle BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadPinRectangle", SessionMode = SessionMode.Required)]
    public interface ILeadPinRectangle
    {
	    #region Operation Contracts
	    /// <summary>
        /// Returns all LeadPinRectangle attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadPinRectangle Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// ILeadPinRectangle has no CreateInitialized, but it still carries both association
        /// operations. The explicit Name fixes the action independently of the method name. The
        /// Obsolete mark only produces compile-time warnings for callers.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The operation name and action follow the method name, since no Name is given. aid is an
        /// int here. The other arguments identify the BO as documented on Reload in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadPinRectangle Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadPinRectangle CreateWithInitialData(LeadPinRectangle dcInitializeData);

        
        /// <summary>
        /// Sets the BoolProp value.
        /// </summary>
		[OperationContract(Name = "set_FeatureIsBright")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeTolX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_SizeTolY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);

        #endregion Operation Contracts
    }

    #endregion LeadPinRectangle

    #region LeadPinRound

    /// <summary>
    /// Service contract for the LeadPinRound BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadPinRound", SessionMode = SessionMode.Required)]
    public interface ILeadPinRound
    {
	    #region Operation Contracts
	    /// <summary>
        /// Returns all LeadPinRound attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadPinRound Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same pattern as in ILeadPinRectangle: the explicit Name keeps the wire action stable,
        /// and the Obsolete mark does not remove the operation from the service.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The wire name comes from the method name. The call waits for the server's reply and can
        /// fault with SiplaceProInterfaceFault. It must run inside the session that
        /// SessionMode.Required imposes on ILeadPinRound.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadPinRound Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadPinRound CreateWithInitialData(LeadPinRound dcInitializeData);

        
        /// <summary>
        /// Sets the BoolProp value.
        /// </summary>
		[OperationContract(Name = "set_FeatureIsBright")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Diameter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_DiameterTol")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);

        #endregion Operation Contracts
    }

    #endregion LeadPinRound

    #region LeadPolygonCircle

    /// <summary>
    /// Service contract for the LeadPolygonCircle BO
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadPolygonCircle", SessionMode = SessionMode.Required)]
    public interface ILeadPolygonCircle
    {
	    #region Operation Contracts
	    /// <summary>
		/// CreateInitialized service operation
		/// </summary>
		/// <returns>The initialized DC</returns>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadPolygonCircle CreateInitialized(bool? bFeatureIsBright, double? dDiameter, double? dDiameterTol, Color? objColor);

	    /// <summary>
        /// Returns all LeadPolygonCircle attributes as DC
	    /// </summary>
	    /// <param name="nOid">The OID of the BO</param>
	    /// <param name="nParentId">The OID of the parent BO</param>
	    /// <param name="nServerId">The server id of the BO</param>
        /// <returns>The data contract</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadPolygonCircle Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Identical to the obsolete association operation in ILeadColumn, which also shares this
        /// contract's CreateInitialized signature. The explicit Name keeps the action fixed if the
        /// method is renamed.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The method name is the operation name on the wire. aid is passed as an int. Keep the
        /// name unique within ILeadPolygonCircle, because WCF rejects duplicate operation names in
        /// one contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

	    /// <summary>
		/// Create service operation
		/// </summary>
		/// <returns>The new BO as DC</returns>
		[OperationContract(Name = "Create")]
        [FaultContract(typeof (SiplaceProInterfaceFault))]
        LeadPolygonCircle Create();

        /// <summary>
        /// CreateWithInitialData service operation
        /// </summary>
        /// <param name="dcInitializeData">Data contract for initialize data</param>
        /// <returns>The created data contract</returns>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LeadPolygonCircle CreateWithInitialData(LeadPolygonCircle dcInitializeData);

        
        /// <summary>
        /// Sets the BoolProp value.
        /// </summary>
		[OperationContract(Name = "set_FeatureIsBright")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_Diameter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the DoubleProp value.
        /// </summary>
		[OperationContract(Name = "set_DiameterTol")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);

        
        /// <summary>
        /// Sets the ColorProp value.
        /// </summary>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color(int nOid, int nParentId, int nServerId, Color value);

        #endregion Operation Contracts
    }

    #endregion LeadPolygonCircle

}
