/*
 * Defines a WCF service contract through which a client creates a NozzleTipFeatureDiamond on a
 * server and then reloads it, reports association changes, changes its properties one per call and
 * reads its feature type. Only the two create operations take no ids. Every other operation
 * addresses an existing object by the triple of object id, parent id and server id. Each of those
 * operations exists twice: an obsolete form with int ids and a current form with long ids. Every
 * operation declares SiplaceProInterfaceFault as the fault a client can receive.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

using System.Drawing; 

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required lets the contract open only on a binding that supports sessions.
    /// Opening it on a sessionless binding fails, and the calls made through one proxy share a
    /// single session.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipFeatureDiamond", SessionMode = SessionMode.Required)]
	public interface INozzleTipFeatureDiamond : IChannelPing
	{
    	/// <summary>
    	/// The int parameters cap ids at Int32.MaxValue (2,147,483,647), so a larger object id,
    	/// such as 3,000,000,000, can only be passed through Reload_Long.
    	/// </summary>
    	[OperationContract(Name = "Reload")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	NozzleTipFeatureDiamond Reload(int nOid, int nParentId, int nServerId);

    	/// <summary>
    	/// A distinct wire name is required because two operations in one WCF contract cannot share
    	/// a name. It keeps this call separate from "Reload" even though both return the same data
    	/// contract.
    	/// </summary>
    	[OperationContract(Name = "Reload_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	NozzleTipFeatureDiamond Reload_Long(long nOid, long nParentId, long nServerId);

    	/// <summary>
    	/// The association is passed as AssociationId here. The Obsolete attribute has no message,
    	/// so the compiler warning names no replacement. The two operations below take the
    	/// association as a plain int instead.
    	/// </summary>
    	[OperationContract(Name = "AssociationChanged")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
    	void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    	/// <summary>
    	/// No Name is set, so the wire name defaults to the method name AssociationChanged_Int.
    	/// </summary>
    	[OperationContract]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    	/// <summary>
    	/// Only the three ids widen to long; the association code stays an int.
    	/// </summary>
    	[OperationContract]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		
    	/// <summary>
    	/// Takes no ids, so this is how a client gets an object when none exists yet.
    	/// </summary>
    	[OperationContract(Name = "Create")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	NozzleTipFeatureDiamond Create();

        /// <summary>
        /// Same as Create, except that the caller passes a NozzleTipFeatureDiamond, named as
        /// initial data, instead of starting from nothing.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	NozzleTipFeatureDiamond CreateWithInitialData(NozzleTipFeatureDiamond dcInitializeData);

    	/// <summary>
    	/// Each setter changes a single property, so setting Name, SizeX and Color takes three
    	/// separate service calls, and each one can fault on its own.
    	/// </summary>
    	[OperationContract(Name = "set_Name")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_Name(int nOid, int nParentId, int nServerId, string value);

    	[OperationContract(Name = "set_Name_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
    	[OperationContract(Name = "set_Usage")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_Usage(int nOid, int nParentId, int nServerId, string value);

    	[OperationContract(Name = "set_Usage_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_Usage_Long(long nOid, long nParentId, long nServerId, string value);
    	[OperationContract(Name = "set_FeatureIsBright")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_FeatureIsBright(int nOid, int nParentId, int nServerId, bool value);

    	[OperationContract(Name = "set_FeatureIsBright_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_FeatureIsBright_Long(long nOid, long nParentId, long nServerId, bool value);
    	/// <summary>
    	/// SizeX and SizeY take double values.
    	/// </summary>
    	[OperationContract(Name = "set_SizeX")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_SizeX(int nOid, int nParentId, int nServerId, double value);

    	[OperationContract(Name = "set_SizeX_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_SizeX_Long(long nOid, long nParentId, long nServerId, double value);

    	[OperationContract(Name = "set_SizeY")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_SizeY(int nOid, int nParentId, int nServerId, double value);

    	[OperationContract(Name = "set_SizeY_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_SizeY_Long(long nOid, long nParentId, long nServerId, double value);

    	/// <summary>
    	/// The tolerance setters pair with the size setters, one for each axis.
    	/// </summary>
    	[OperationContract(Name = "set_SizeTolX")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);

    	[OperationContract(Name = "set_SizeTolX_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_SizeTolX_Long(long nOid, long nParentId, long nServerId, double value);

    	[OperationContract(Name = "set_SizeTolY")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);

    	[OperationContract(Name = "set_SizeTolY_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_SizeTolY_Long(long nOid, long nParentId, long nServerId, double value);
		        
    	/// <summary>
    	/// Color is a System.Drawing.Color struct, so a caller cannot pass null here.
    	/// </summary>
    	[OperationContract(Name = "set_Color")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_Color(int nOid, int nParentId, int nServerId, Color value);

    	[OperationContract(Name = "set_Color_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_Color_Long(long nOid, long nParentId, long nServerId, Color value);
		
    	/// <summary>
    	/// Apart from the reload operations, this is the only read in the contract; it returns the
    	/// feature type as an int rather than as a named type.
    	/// </summary>
    	[OperationContract(Name = "get_FeatureType_Int")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	int get_FeatureType_Int(int nOid, int nParentId, int nServerId);

    	[OperationContract(Name = "get_FeatureType_Int_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	int get_FeatureType_Int_Long(long nOid, long nParentId, long nServerId);
		}
}
