//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation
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
	/// The contract name and namespace are fixed wire identifiers shared with the other business
	/// objects, so leave them unchanged for existing clients to keep working.
	/// </summary>
	[DataContractAttribute(Name="PickupLocation", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PickupLocation : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the offset x.
		/// </summary>
		/// <value>
		/// The offset x.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetX { get; set; }
		/// <summary>
		/// Gets or sets the offset y.
		/// </summary>
		/// <value>
		/// The offset y.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetY { get; set; }
		/// <summary>
		/// Gets or sets the offset z.
		/// </summary>
		/// <value>
		/// The offset z.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetZ { get; set; }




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
			// The offsets are logged in X, Y, Z order. Any exception is swallowed and the text
			// gathered so far is returned.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump leads the line, matching the format of the other objects.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
				// Unlike some sibling objects, this entry keeps a trailing separator, so the dump
				// ends with a comma and a space.
				stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
			}
			catch
			{
			}

			// This may return partial text if an append failed.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
