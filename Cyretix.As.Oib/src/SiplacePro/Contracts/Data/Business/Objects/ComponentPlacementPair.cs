namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	#region Using Directives

	using System;
	using System.Runtime.Serialization;
	using System.Text;

	using As.Oib.Common.Utilities;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

	#endregion

	/// <summary>
	/// The standard relationship pairing for when two placements are paired based on the two placements being somehow related
	/// to each other as either a double or pair.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
		Name = "ComponentPlacementPair")]
	public class ComponentPlacementPair : NonServerObjectBase
	{
		#region Auto generated properties

		/// <summary>
		/// Server id of placement position 1. 
		/// </summary>
		[DataMember]
		public Int64 Placement1_ServerOID_Long { get; set; }

		/// <summary>
		/// OID of placement position 1. 
		/// </summary>
		[DataMember]
		public Int64 Placement1_Long { get; set; }

		/// <summary>
		/// Server id of placement position 2. 
		/// </summary>
		[DataMember]
		public Int64 Placement2_ServerOID_Long { get; set; }

		/// <summary>
		/// OID of placement position 2. 
		/// </summary>
		[DataMember]
		public Int64 Placement2_Long { get; set; }

		/// <summary>
		/// Enum of PlacementPairType.
		/// </summary>
		[DataMember]
		public int PairType_Int { get; set; }

		#endregion

		#region Overrides

		/// <summary>
		/// Output current values of properties.
		/// </summary>
		public override string ToString()
		{
			var sbLoggingString = new StringBuilder();
			
			// Formatting failures are swallowed, so the returned string may stop partway and
			// ToString never throws.
			try
			{
				// The base text comes first so the shared identity fields lead every entry.
				sbLoggingString.AppendFormatSafe("{0}, ", base.ToString());
				// Each placement is named by a server id and an OID pair; both halves are logged
				// because either alone may not identify the placement.
				sbLoggingString.AppendFormatSafe("Placement1_ServerOID_Long: {0}, ", this.Placement1_ServerOID_Long);
				sbLoggingString.AppendFormatSafe("Placement1_Long: {0}, ", this.Placement1_Long);
				sbLoggingString.AppendFormatSafe("Placement2_ServerOID_Long: {0}, ", this.Placement2_ServerOID_Long);
				sbLoggingString.AppendFormatSafe("Placement2_Long: {0}, ", this.Placement2_Long);
				// The raw int is logged, not the enum name, so an unknown pair type value still
				// prints.
				sbLoggingString.AppendFormatSafe("PairType_Int: {0}, ", this.PairType_Int);
			}
			catch
			{
			}
			
			return sbLoggingString.ToString();
		}

		#endregion

	}
}
