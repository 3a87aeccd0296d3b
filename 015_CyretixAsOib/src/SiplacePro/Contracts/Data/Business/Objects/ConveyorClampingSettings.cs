namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The board velocities of a conveyor clamping.
    /// </summary>
	[DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", IsReference = false, Name = "ConveyorClampingSettings")]
	public class ConveyorClampingSettings : NonServerObjectBase
    {
		[DataMember]
		public double BoardReleaseVelocity { get; set; }

		[DataMember]
		public double BoardLiftingVelocity { get; set; }

		[DataMember]
		public double BoardClampingVelocity { get; set; }
    }
}
