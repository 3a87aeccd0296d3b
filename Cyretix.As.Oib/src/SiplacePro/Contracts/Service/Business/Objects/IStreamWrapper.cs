/*
 * Declares the session-bound WCF service contract for reading, writing, reloading and creating
 * StreamWrapper objects over a channel that also carries the operations inherited from
 * IChannelPing. SessionMode.Required means the binding must support sessions, so calls made
 * through one proxy share a session. Most operations come in pairs: an obsolete one taking int ids
 * and a newer _Long one taking long ids. Each pair gets distinct Name values so both can be
 * exposed on the wire. Every operation declares SiplaceProInterfaceFault, so failures arrive as
 * typed faults rather than generic ones.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Class:		IStreamWrapper
	/// </summary>
	[ServiceContract(
		SessionMode = SessionMode.Required,
		Namespace = "http://www.pnp-lines.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStreamWrapper"
	)]
	public interface IStreamWrapper : IChannelPing
	{
		/// <summary>
		/// Takes no id, unlike Reload, and returns a StreamWrapper data contract; IsOneWay is not
		/// set, but WCF defaults to request-reply, so the caller waits and can receive a
		/// SiplaceProInterfaceFault.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		StreamWrapper CreateInitialized();

		/// <summary>
		/// Obsolete only raises a compile-time warning for callers; the operation stays exposed
		/// under its own wire name next to the _Long one.
		/// </summary>
		[OperationContract(Name = "get_StreamCompressed", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_StreamCompressed(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Int ids cap at 2,147,483,647, so an object whose id exceeds that can only be addressed
		/// through this long overload.
		/// </summary>
		[OperationContract(Name = "get_StreamCompressed_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_StreamCompressed_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name = "get_StreamIO", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_StreamIO(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_StreamIO_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string get_StreamIO_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The setter counterpart of get_StreamIO, taking the same three ids plus the string to
		/// store; because it is request-reply, a fault surfaces to the caller instead of being
		/// lost.
		/// </summary>
		[OperationContract(Name = "set_StreamIO", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StreamIO(int nOid, int nParentId, int nServerId, string value);

		[OperationContract(Name = "set_StreamIO_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StreamIO_Long(long nOid, long nParentId, long nServerId, string value);

		#region Reload object:

		[OperationContract(Name = "Reload", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		StreamWrapper Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "Reload_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		StreamWrapper Reload_Long(long nOid, long nParentId, long nServerId);

		#endregion

		#region Association change methods:

		/// <summary>
		/// The only variant that takes an AssociationId; the _Int variants pass the association as
		/// a plain int.
		/// </summary>
		[OperationContract(Name = "AssociationChanged", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// No Name is given, so WCF uses the method name itself as the operation name, which is
		/// still unique here.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Only the three object ids widen to long; aid stays int.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		#endregion

		#region Create methods:

		[OperationContract(Name = "Create", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		StreamWrapper Create();

		/// <summary>
		/// Takes a StreamWrapper as input data, unlike Create, which takes no arguments.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		StreamWrapper CreateWithInitialData(StreamWrapper dcInitializeData);

		#endregion
	}
}
