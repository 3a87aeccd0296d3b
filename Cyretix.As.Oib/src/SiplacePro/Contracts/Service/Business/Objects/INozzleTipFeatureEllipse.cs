/*
 * Defines a WCF service contract for a NozzleTipFeatureEllipse held on a server. A client calls
 * Create or CreateWithInitialData to get an object, then passes the object id, parent id and
 * server id of that object to every other operation. Those operations reload the object, report
 * association changes, change its properties one call at a time and read its feature type. Each
 * id-based operation appears twice, as an obsolete version with int ids and a current version with
 * long ids. The property set matches the diamond contract above plus a Clipped flag, and every
 * operation can return SiplaceProInterfaceFault.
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
    /// Because sessions are required, both the service host and the client proxy need a
    /// session-capable binding. All calls made through one proxy run within the same session.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleTipFeatureEllipse", SessionMode = SessionMode.Required)]
	public interface INozzleTipFeatureEllipse : IChannelPing
	{
    	/// <summary>
    	/// An id above Int32.MaxValue cannot be passed here; Reload_Long accepts the full long
    	/// range.
    	/// </summary>
    	[OperationContract(Name = "Reload")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	NozzleTipFeatureEllipse Reload(int nOid, int nParentId, int nServerId);

    	/// <summary>
    	/// The explicit name "Reload_Long" keeps this operation apart from "Reload" on the wire,
    	/// since WCF rejects duplicate operation names within a contract.
    	/// </summary>
    	[OperationContract(Name = "Reload_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	NozzleTipFeatureEllipse Reload_Long(long nOid, long nParentId, long nServerId);

    	/// <summary>
    	/// The bare Obsolete attribute gives callers a warning without a message; the int-coded
    	/// operations below carry the association as an int rather than an AssociationId.
    	/// </summary>
    	[OperationContract(Name = "AssociationChanged")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
    	void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    	/// <summary>
    	/// No Name is given, so WCF uses the method name AssociationChanged_Int as the operation
    	/// name.
    	/// </summary>
    	[OperationContract]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    	/// <summary>
    	/// Only the id triple becomes long; the association argument remains an int.
    	/// </summary>
    	[OperationContract]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		
    	/// <summary>
    	/// Needs no ids, so this is the starting point for a client that holds no object yet.
    	/// </summary>
    	[OperationContract(Name = "Create")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	NozzleTipFeatureEllipse Create();

        /// <summary>
        /// Like Create, but takes a NozzleTipFeatureEllipse argument named as initial data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	NozzleTipFeatureEllipse CreateWithInitialData(NozzleTipFeatureEllipse dcInitializeData);

    	/// <summary>
    	/// A separate call is needed for each property, so updating Name, SizeX and Clipped means
    	/// three round trips, each of which may fault independently.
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
    	/// The sizes are doubles, set one axis per call.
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
    	/// The tolerances are set one axis per call, mirroring the size setters above.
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
    	/// Clipped is a boolean flag set through its own call, like FeatureIsBright.
    	/// </summary>
    	[OperationContract(Name = "set_Clipped")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_Clipped(int nOid, int nParentId, int nServerId, bool value);

    	/// <summary>
    	/// This is the long-id version of set_Clipped.
    	/// </summary>
    	[OperationContract(Name = "set_Clipped_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_Clipped_Long(long nOid, long nParentId, long nServerId, bool value);
		        
    	/// <summary>
    	/// System.Drawing.Color is a value type, so a null colour cannot be passed.
    	/// </summary>
    	[OperationContract(Name = "set_Color")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	void set_Color(int nOid, int nParentId, int nServerId, Color value);

    	[OperationContract(Name = "set_Color_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	void set_Color_Long(long nOid, long nParentId, long nServerId, Color value);
		
    	/// <summary>
    	/// Besides reloading, this is the contract's only read; the feature type comes back as a
    	/// plain int.
    	/// </summary>
    	[OperationContract(Name = "get_FeatureType_Int")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    	int get_FeatureType_Int(int nOid, int nParentId, int nServerId);

    	/// <summary>
    	/// This is the long-id version of get_FeatureType_Int, with the same int result.
    	/// </summary>
    	[OperationContract(Name = "get_FeatureType_Int_Long")]
    	[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    	int get_FeatureType_Int_Long(long nOid, long nParentId, long nServerId);
		}
}
