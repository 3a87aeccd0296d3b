//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementPositionInspection
//
//		Description: Collects data relevant for the position inspection of the placing head camera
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
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Collects data relevant for the position inspection of the placing head camera
	/// </summary>
	
	[DataContractAttribute(Name="PlacementPositionInspection", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacementPositionInspection : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the length.
		/// </summary>
		/// <value>
		/// The length.
		/// </value>
		[DataMemberAttribute()]
		public double Length { get; set; }
		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>
		/// The width.
		/// </value>
		[DataMemberAttribute()]
		public double Width { get; set; }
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
		/// Gets or sets the omit.
		/// </summary>
		/// <value>
		/// The omit.
		/// </value>
		[DataMemberAttribute()]
		public bool Omit { get; set; }


		/// <summary>
		/// Gets or sets the camera blobs.
		/// </summary>
		/// <value>
		/// The camera blobs.
		/// </value>
		[DataMemberAttribute()]
		public Dictionary<KeyValuePair<CameraType, Int32>, CameraBlob> CameraBlobs_Int { get; set; }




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
			// The scalar geometry is logged before the blob dictionary, so a failure while logging
			// the blobs still leaves the scalars in the output.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump comes first, matching the other objects.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("Length: {0}, ", Length);
				stringBuilder.AppendFormatSafe("Width: {0}, ", Width);
				stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
				// The Omit flag is logged so that skipped inspections remain visible in the log.
				stringBuilder.AppendFormatSafe("Omit: {0}, ", Omit);
				// The camera blob dictionary is keyed by a pair of camera type and integer, so
				// each camera type can hold several blobs. A null dictionary that makes Log throw
				// ends the dump here.
				stringBuilder.AppendFormatSafe("CameraBlobs_Int: {0}, ", CameraBlobs_Int.Log());
			}
			catch
			{
			}

			// The result may lack the blob section if logging it threw.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
