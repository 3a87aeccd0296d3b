namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	#region Using Directives

	using System;
	using System.Runtime.Serialization;
	using System.Text;

	using As.Oib.Common.Utilities;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

	#endregion

	/// <summary>
	/// Represents the and stores the component sensor settings available/configurable for a specific head type in SiplacePro.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
		Name = "ComponentSensorSettings")]
	public class ComponentSensorSettings : NonServerObjectBase
	{
		#region Auto generated properties

		/// <summary>
		/// Status of the sensor. 
		/// </summary>
		[DataMember, Obsolete] 
		public ComponentSensorHeightToleranceClass ComponentSensorHeightClass { get; set; }

		/// <summary>
		/// Status of the sensor. 
		/// </summary>
		[DataMember, Obsolete] 
		public ComponentSensorHeightTriggerLevel ComponentSensorHeightTriggerLevel { get; set; }

		/// <summary>
		/// True if want to deactivate drift compensation.
		/// </summary>
		[DataMember]
		public bool DeactivateComponentSensorDriftCompensation { get; set; }

		/// <summary>
		/// True if want to deactivate preasence check. 
		/// </summary>
		[DataMember][Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
		public bool DeactivateComponentSensorPresenceCheck { get; set; }

		/// <summary>
		/// Status of the sensor. 
		/// </summary>
		[DataMember(Order = 16)]
		public int ComponentSensorHeightClass_Int { get; set; }

		/// <summary>
		/// Status of the sensor. 
		/// </summary>
		[DataMember(Order = 16)]
		public int ComponentSensorHeightTriggerLevel_Int { get; set; }

		#endregion

		#region Overrides

		/// <summary>
		/// Output current values of properties.
		/// </summary>
		public override string ToString()
		{
			// Only the non-obsolete members are logged; the obsolete enum-typed height class,
			// trigger level and presence check never appear in the output.
			var sbLoggingString = new StringBuilder();
			
			try
			{
				sbLoggingString.AppendFormatSafe("{0}, ", base.ToString());
				// The _Int members carry Order 16, so they serialize after the unordered members,
				// including the obsolete enum members they stand in for.
				sbLoggingString.AppendFormatSafe("ComponentSensorHeightClass_Int: {0}, ", this.ComponentSensorHeightClass_Int);
				sbLoggingString.AppendFormatSafe("ComponentSensorHeightTriggerLevel_Int: {0}, ", this.ComponentSensorHeightTriggerLevel_Int);
				sbLoggingString.AppendFormatSafe("DeactivateComponentSensorDriftCompensation: {0}, ", this.DeactivateComponentSensorDriftCompensation);
			}
			catch
			{
			}
			
			// Every entry ends with ", ", so the string keeps a trailing separator.
			return sbLoggingString.ToString();
		}

		#endregion

	}
}
