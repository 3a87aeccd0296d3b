namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The parameters of a placement process.
    /// </summary>
	[DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", IsReference = false, Name = "PlacementProcessParameters")]
	public class PlacementProcessParameters : NonServerObjectBase
    {
		[DataMember]
		public int SpecialPlacementProcess_Int { get; set; }

		[DataMember]
		public int PlacementForceSetting_Int { get; set; }

		[DataMember]
		public double CompressionDistance { get; set; }

		[DataMember]
		public double TouchlessPlacementZDistance { get; set; }

		[DataMember]
		public int BlastAirPlacement { get; set; }

		[DataMember]
		public int TravelProfileTypePlaceLower_Int { get; set; }

		[DataMember]
		public int TravelProfileTypePlaceHeightMeasurement_Int { get; set; }

		[DataMember]
		public double Force { get; set; }
    }
}
