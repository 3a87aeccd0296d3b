/*
 * Declares a session-bound WCF service contract through which a client reads and changes one
 * TheHermesStandardWhisperingConfiguration object on a server. Apart from Create and
 * CreateWithInitialData, every operation names its object by the triple nOid, nParentId and
 * nServerId. Each of those operations comes in an Obsolete form with int identifiers and a current
 * form with long ones. Calls that take a lane also have a form taking it as ConveyorLaneType and a
 * form taking it as a plain int. WCF matches operations by name, not by parameter types, so each
 * variant carries its own name, either through OperationContract Name or from the method name
 * itself. Every operation declares SiplaceProInterfaceFault as the typed fault a client can
 * receive when the call fails.
 */
using System;

using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes the service host refuse any binding that cannot carry a session.
	/// The Namespace string is part of the wire contract, so client and server must use exactly the
	/// same value. Deriving from IChannelPing adds that contract's operations to this one.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITheHermesStandardWhisperingConfiguration")]  
	public interface ITheHermesStandardWhisperingConfiguration : IChannelPing
	{
		/// <summary>
		/// Returns the addressed object as a TheHermesStandardWhisperingConfiguration data
		/// contract. The explicit name Reload keeps this operation apart from Reload_Long on the
		/// wire, since WCF cannot tell two operations apart by their parameter types.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		TheHermesStandardWhisperingConfiguration Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Same lookup with long identifiers, so ids above int.MaxValue (2147483647) can be sent; a
		/// server id of 3000000000, for example, fits here but not in Reload.
		/// </summary>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TheHermesStandardWhisperingConfiguration Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Takes the association as an AssociationId value. The Obsolete attribute has no message
		/// here, so the compiler warning names no replacement.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		
		/// <summary>
		/// Sends the association id as a plain int instead of AssociationId. Without a Name in
		/// OperationContract, its wire name is the method name, AssociationChanged_Int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Current form of the association call: long identifiers with an int association id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// Takes no identifiers and so has no int or long variants.
		/// </summary>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TheHermesStandardWhisperingConfiguration Create();

		/// <summary>
		/// Like Create, but the caller passes a filled TheHermesStandardWhisperingConfiguration as
		/// dcInitializeData. Over the wire, the object the client gets back is a new deserialized
		/// instance, not the one it sent.
		/// </summary>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TheHermesStandardWhisperingConfiguration CreateWithInitialData(TheHermesStandardWhisperingConfiguration dcInitializeData);

		/// <summary>
		/// Port-number reads come in three kinds: effective, custom and default. Each takes a lane
		/// argument, and this oldest form takes the lane as ConveyorLaneType.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetEffectiveTheHermesStandardPortNumber(int nOid, int nParentId, int nServerId, ConveyorLaneType lane);
		
		/// <summary>
		/// Takes the lane as a plain int instead of ConveyorLaneType, so the client must send the
		/// number the server uses for that lane.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetEffectiveTheHermesStandardPortNumber_Int(int nOid, int nParentId, int nServerId, int lane);
		
		/// <summary>
		/// Current form: long identifiers and an int lane, with the port number still returned as
		/// int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetEffectiveTheHermesStandardPortNumber_Int_Long(long nOid, long nParentId, long nServerId, int lane);

		/// <summary>
		/// Reads the custom port of one lane. It is a separate operation from the effective-port
		/// read above, and the lane is handled the same way.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetCustomTheHermesStandardPortNumber(int nOid, int nParentId, int nServerId, ConveyorLaneType lane);
		
		/// <summary>
		/// Int-lane form of the custom-port read.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetCustomTheHermesStandardPortNumber_Int(int nOid, int nParentId, int nServerId, int lane);

		/// <summary>
		/// Current custom-port read; only the identifiers widen to long, while lane and port stay
		/// int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetCustomTheHermesStandardPortNumber_Int_Long(long nOid, long nParentId, long nServerId, int lane);

		/// <summary>
		/// Writes the custom port of one lane, so each lane carries its own value, given in
		/// portNumber.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetCustomTheHermesStandardPortNumber(int nOid, int nParentId, int nServerId, ConveyorLaneType lane, int portNumber);
		
		/// <summary>
		/// Int-lane form of the custom-port write.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetCustomTheHermesStandardPortNumber_Int(int nOid, int nParentId, int nServerId, int lane, int portNumber);
		
		/// <summary>
		/// Current custom-port write with long identifiers; portNumber stays int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetCustomTheHermesStandardPortNumber_Int_Long(long nOid, long nParentId, long nServerId, int lane, int portNumber);

		/// <summary>
		/// Reads the default port of a lane. Its three forms differ only in the types of the
		/// identifiers and the lane.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetTheHermesStandardDefaultPortNumber(int nOid, int nParentId, int nServerId, ConveyorLaneType lane);
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int GetTheHermesStandardDefaultPortNumber_Int(int nOid, int nParentId, int nServerId, int lane);

		/// <summary>
		/// Current default-port read.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetTheHermesStandardDefaultPortNumber_Int_Long(long nOid, long nParentId, long nServerId, int lane);

		/// <summary>
		/// Returns a lane's effective interface id as a string instead of a number.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string GetEffectiveTheHermesStandardInterfaceId(int nOid, int nParentId, int nServerId, ConveyorLaneType lane);
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string GetEffectiveTheHermesStandardInterfaceId_Int(int nOid, int nParentId, int nServerId, int lane);

		/// <summary>
		/// Current form of the effective interface-id read.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string GetEffectiveTheHermesStandardInterfaceId_Int_Long(long nOid, long nParentId, long nServerId, int lane);

		/// <summary>
		/// Writes a lane's custom interface id. The string goes to the server as the caller passes
		/// it, and the contract sets no rule on its content.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetCustomTheHermesStandardInterfaceId(int nOid, int nParentId, int nServerId, ConveyorLaneType lane, string interfaceId);
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SetCustomTheHermesStandardInterfaceId_Int(int nOid, int nParentId, int nServerId, int lane, string interfaceId);
		
		/// <summary>
		/// Current interface-id write with long identifiers.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetCustomTheHermesStandardInterfaceId_Int_Long(long nOid, long nParentId, long nServerId, int lane, string interfaceId);

		/// <summary>
		/// Property setters appear as set_ operations because OperationContract applies only to
		/// methods. Each takes the identifier triple and then the new value.
		/// </summary>
		[OperationContract(Name="set_IsActivated")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_IsActivated(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// Long-identifier form of the activation flag setter.
		/// </summary>
		[OperationContract(Name="set_IsActivated_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsActivated_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// Writes the UseDefaultPorts flag of the addressed object.
		/// </summary>
		[OperationContract(Name="set_UseDefaultPorts")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_UseDefaultPorts(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// Long-identifier form of the UseDefaultPorts setter.
		/// </summary>
		[OperationContract(Name="set_UseDefaultPorts_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseDefaultPorts_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// The left and right server port numbers have their own get_ and set_ pairs, which take no
		/// lane argument, unlike the per-lane port calls above.
		/// </summary>
		[OperationContract(Name="get_TheHermesStandardServerPortNumberLeft")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TheHermesStandardServerPortNumberLeft(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Current getter for the left server port; the port number stays int.
		/// </summary>
		[OperationContract(Name="get_TheHermesStandardServerPortNumberLeft_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TheHermesStandardServerPortNumberLeft_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Writes the left server port number as an int.
		/// </summary>
		[OperationContract(Name="set_TheHermesStandardServerPortNumberLeft")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TheHermesStandardServerPortNumberLeft(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Current setter for the left server port.
		/// </summary>
		[OperationContract(Name="set_TheHermesStandardServerPortNumberLeft_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TheHermesStandardServerPortNumberLeft_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Right-side counterpart of the left server port getter.
		/// </summary>
		[OperationContract(Name="get_TheHermesStandardServerPortNumberRight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TheHermesStandardServerPortNumberRight(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_TheHermesStandardServerPortNumberRight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TheHermesStandardServerPortNumberRight_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Writes the right server port number as an int.
		/// </summary>
		[OperationContract(Name="set_TheHermesStandardServerPortNumberRight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TheHermesStandardServerPortNumberRight(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_TheHermesStandardServerPortNumberRight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TheHermesStandardServerPortNumberRight_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Interface ids for the left and right side follow the same get_ and set_ pattern as the
		/// server ports, but carry strings.
		/// </summary>
		[OperationContract(Name="get_TheHermesStandardServerInterfaceIdLeft")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_TheHermesStandardServerInterfaceIdLeft(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_TheHermesStandardServerInterfaceIdLeft_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_TheHermesStandardServerInterfaceIdLeft_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Writes the left interface id as a string.
		/// </summary>
		[OperationContract(Name="set_TheHermesStandardServerInterfaceIdLeft")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TheHermesStandardServerInterfaceIdLeft(int nOid, int nParentId, int nServerId, string value);

		[OperationContract(Name="set_TheHermesStandardServerInterfaceIdLeft_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TheHermesStandardServerInterfaceIdLeft_Long(long nOid, long nParentId, long nServerId, string value);

		/// <summary>
		/// Reads the right interface id.
		/// </summary>
		[OperationContract(Name="get_TheHermesStandardServerInterfaceIdRight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		string get_TheHermesStandardServerInterfaceIdRight(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_TheHermesStandardServerInterfaceIdRight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_TheHermesStandardServerInterfaceIdRight_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Writes the right interface id as a string.
		/// </summary>
		[OperationContract(Name="set_TheHermesStandardServerInterfaceIdRight")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TheHermesStandardServerInterfaceIdRight(int nOid, int nParentId, int nServerId, string value);

		[OperationContract(Name="set_TheHermesStandardServerInterfaceIdRight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TheHermesStandardServerInterfaceIdRight_Long(long nOid, long nParentId, long nServerId, string value);


		/// <summary>
		/// Adds one entry to the custom port configuration under key1. value1 is nullable, so the
		/// caller may send null in place of a value.
		/// </summary>
		[OperationContract(Name="CustomPortConfigurationAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CustomPortConfigurationAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);


		/// <summary>
		/// Here the value widens as well as the identifiers: value1 is long? against int? in the
		/// older form, so a value above int.MaxValue can be sent only through this operation.
		/// </summary>
		[OperationContract(Name="CustomPortConfigurationAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void CustomPortConfigurationAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);

		/// <summary>
		/// Removes the entry stored under key1; key1 stays int in both forms.
		/// </summary>
		[OperationContract(Name="CustomPortConfigurationRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CustomPortConfigurationRemove(int nOid, int nParentId, int nServerId, int key1);

		/// <summary>
		/// Current form of the remove call.
		/// </summary>
		[OperationContract(Name="CustomPortConfigurationRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void CustomPortConfigurationRemove_Long(long nOid, long nParentId, long nServerId, int key1);

		/// <summary>
		/// Clears the whole custom port configuration of the addressed object, so it takes no key.
		/// </summary>
		[OperationContract(Name="CustomPortConfigurationClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CustomPortConfigurationClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Current form of the clear call, with long identifiers.
		/// </summary>
		[OperationContract(Name="CustomPortConfigurationClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void CustomPortConfigurationClear_Long(long nOid, long nParentId, long nServerId);
	}
}
