//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset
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
	/// All members are unordered, so they serialize alphabetically (Angle, OffsetX, OffsetY)
	/// whatever their order in the source.
	/// </summary>
	[DataContractAttribute(Name="PlacementOffset", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacementOffset : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the offset y.
		/// </summary>
		/// <value>
		/// The offset y.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetY { get; set; }
		/// <summary>
		/// Gets or sets the offset x.
		/// </summary>
		/// <value>
		/// The offset x.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetX { get; set; }
		/// <summary>
		/// Gets or sets the angle.
		/// </summary>
		/// <value>
		/// The angle.
		/// </value>
		[DataMemberAttribute()]
		public double Angle { get; set; }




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
			// This dump lists Y before X, following the property order in the source rather than
			// the wire order.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump leads the line, matching the other objects.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
				stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				// This entry keeps a trailing separator, like most sibling dumps.
				stringBuilder.AppendFormatSafe("Angle: {0}, ", Angle);
			}
			catch
			{
			}

			// This returns the text built so far, even if an append threw.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
