using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Same wire-contract rule as the other records: keep Name and Namespace stable.
	/// </summary>
	[DataContract(Name = "ConveyorHandlingSettings", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorHandlingSettings : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the UseCustomClampingSettings property of the entity Conveyor Handling Settings.		/// </summary>
		[DataMember] public bool UseCustomClampingSettings { get; set; }

		/// <summary>
		/// Holds the CustomConveyorClampingSettings property of the entity Conveyor Handling Settings.		/// </summary>
		[DataMember] public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings CustomConveyorClampingSettings { get; set; }

		/// <summary>
		/// The clamping settings object is written through its own ToString. When it is null, the
		/// empty catch keeps any failure from escaping.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "UseCustomClampingSettings",UseCustomClampingSettings);
				sb.AppendFormatSafe("{0}: {1}, ", "CustomConveyorClampingSettings",CustomConveyorClampingSettings);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
