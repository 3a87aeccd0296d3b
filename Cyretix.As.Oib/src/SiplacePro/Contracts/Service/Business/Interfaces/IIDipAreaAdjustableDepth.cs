/*
 * Declares a sessionful WCF contract for setting minimum and maximum flux thickness on one object.
 * The object is addressed by an OID, parent id and server id. Each setter exists twice: an
 * obsolete form with int ids and a _Long form with long ids. The _Long forms take ids above int's
 * limit of 2,147,483,647, while the thickness value stays int in both.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

	[ServiceContract(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIDipAreaAdjustableDepth", SessionMode=SessionMode.Required)]
	public interface IIDipAreaAdjustableDepth : IChannelPing
	{
		/// <summary>
		/// Marked obsolete with a message pointing to set_MinFluxThickness_Long, yet it remains a
		/// callable operation under its own wire name.
		/// </summary>
		[OperationContract(Name="set_MinFluxThickness"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MinFluxThickness(int nOid, int nParentId, int nServerId, int value);
		
        /// <summary>
        /// A distinct Name is needed because WCF contracts cannot expose two operations under the
        /// same name.
        /// </summary>
        [OperationContract(Name="set_MinFluxThickness_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MinFluxThickness_Long(long nOid, long nParentId, long nServerId, int value);
		
        [OperationContract(Name="set_MaxFluxThickness"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MaxFluxThickness(int nOid, int nParentId, int nServerId, int value);
		
        [OperationContract(Name="set_MaxFluxThickness_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MaxFluxThickness_Long(long nOid, long nParentId, long nServerId, int value);
	}
}
