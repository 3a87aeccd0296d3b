//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementRangeLimit
//
//		Description: The PlacementRangeLimit is used to clamp the limits of a placement range.
//									Placements within the specified range may be executed.
//									Whereas placements outside of the range may not be executed.
//
//==========================================================================================

using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Text;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The PlacementRangeLimit is used to clamp the limits of a placement range.
	///							Placements within the specified range may be executed.
	///							Whereas placements outside of the range may not be executed.
	/// </summary>
	
	[DataContractAttribute(Name="PlacementRangeLimit", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacementRangeLimit : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the leading edge offset.
		/// </summary>
		/// <value>
		/// The leading edge offset.
		/// </value>
		[DataMemberAttribute()]
		public double LeadingEdgeOffset { get; set; }
		/// <summary>
		/// Gets or sets the trailing edge offset.
		/// </summary>
		/// <value>
		/// The trailing edge offset.
		/// </value>
		[DataMemberAttribute()]
		public double TrailingEdgeOffset { get; set; }




		#endregion


		#region Long




		#endregion


		#region Enum




		#endregion


		#endregion
		#region Methods

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Only the two edge offsets are dumped. No ordering between the leading and trailing
			// offsets is enforced here.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump comes first, matching the layout of the other objects.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("LeadingEdgeOffset: {0}, ", LeadingEdgeOffset);
				// The trailing edge offset is logged after the leading one, following the order in
				// the source.
				stringBuilder.AppendFormatSafe("TrailingEdgeOffset: {0}, ", TrailingEdgeOffset);
			}
			catch
			{
			}

			// This returns the text built so far, even if an append was cut short by a swallowed
			// exception.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
