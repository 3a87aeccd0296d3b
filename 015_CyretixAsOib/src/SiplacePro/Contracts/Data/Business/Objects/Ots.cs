namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The clamping pressures of an OTS.
    /// </summary>
	[DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", IsReference = false, Name = "Ots")]
	public class Ots : NonServerObjectBase
    {
		[DataMember]
		public double SnuggingPressure { get; set; }

		[DataMember]
		public double ClampPressure { get; set; }
    }
}
