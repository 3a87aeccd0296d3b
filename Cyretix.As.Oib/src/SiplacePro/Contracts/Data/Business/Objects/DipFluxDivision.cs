/*
 * Describes how flux is divided for dipping, as a WCF data contract. It keeps an obsolete Int32
 * flux thickness and two 64-bit values, the flux material and the dip plate type. Each 64-bit
 * value also has an obsolete wrapper that shares its storage. ToString reports the thickness and
 * the two _Long values.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipFluxDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipFluxDivision : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		/// <summary>
		/// Although obsolete, this member is still serialized, and ToString still prints it.
		/// </summary>
		[DataMember]
		[Obsolete("Please use DipHandlingInfo.FluxThickness instead. This property was removed in SIPLACE Pro 16.0")]
		public Int32 FluxThickness { get; set; }

		/// <summary>
		/// The wrapper narrows FluxMaterial_Long with an int cast, so only values inside the Int32
		/// range come back unchanged. Because it is unordered, it is read before FluxMaterial_Long,
		/// and the _Long value wins when both elements are present.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new FluxMaterial_Long property instead.")]
		public Int32 FluxMaterial { get { return (int)this.FluxMaterial_Long; } set { this.FluxMaterial_Long = value; } }

		[DataMember(Order = 26)]
		public Int64 FluxMaterial_Long { get; set; }

		/// <summary>
		/// DipPlateType is declared Int64, yet its getter passes the value through an int cast.
		/// Only values inside the Int32 range come back unchanged.
		/// </summary>
		[DataMember(Order = 26)]
		[Obsolete("Please use the new DipPlateType_Long property instead.")]
		public Int64 DipPlateType { get { return (int)this.DipPlateType_Long; } set { this.DipPlateType_Long = value; } }

		/// <summary>
		/// Ties at Order 26 sort alphabetically: DipPlateType, then DipPlateType_Long, then
		/// FluxMaterial_Long. DipPlateType_Long is therefore read after its wrapper, and its value
		/// wins.
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 DipPlateType_Long { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The text uses the _Long members, not the wrappers. An exception from any step is
			// swallowed and the partial text is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
				sb.AppendFormatSafe("FluxMaterial_Long: {0}, ", this.FluxMaterial_Long);
				sb.AppendFormatSafe("DipPlateType_Long: {0}, ", this.DipPlateType_Long);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
