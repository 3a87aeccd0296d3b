using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Nozzle tip used in placer for assembly
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="NozzleTipDIPF")]
	public class NozzleTipDIPF : NonServerObjectBase
	{
		/// <summary>
		/// Boundary x
		/// </summary>
		[DataMember]
		public double SizeX { get; set; }
		/// <summary>
		/// Boundary y
		/// </summary>
		[DataMember]
		public double SizeY { get; set; }

		/// <summary>
		/// Feature groups of the nozzle tip.
		/// </summary>
		[DataMember]
		public Dictionary<string, NozzleTipFeatureGroup> FeatureGroups { get; set; }

		/// <summary>
		/// The camera blobs relating to this nozzle type.  Only for MIS 10 nozzle checker.
		/// </summary>
		[DataMember]
		public Dictionary<KeyValuePair<CameraType,int>, CameraBlob> CameraBlobs_Int { get; set; }

		/// <summary>
		/// true, if geometry is checked for completeness.
		/// </summary>
		[DataMember]
		public bool GeometryIncomplete { get; set; }

		/// <summary>
		/// true, if no nozzle tip limit check needed.
		/// </summary>
		[DataMember]
		public bool SuppressLimitCheck { get; set; }

		/// <summary>
		/// Offset in pixel for the nozzle tip check, if component is out of area. For MusterNET domains only.
		/// </summary>
		[DataMember]
		public int ChannelAreaMinTolerance { get; set; }

		/// <summary>
		/// Shows whether a nozzle-tip-specific position for nozzle-tip used in a particular nozzle is required
		/// PIPL-52969
		/// </summary>
		[DataMember]
		public bool NozzlePositionRequired { get; set; }

		/// <summary>
		/// The dump covers every data member, including the camera blob dictionary keyed by camera
		/// type and index.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
				sb.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
				sb.AppendFormatSafe("FeatureGroups: {0}, ", this.FeatureGroups.Log());
				// CameraBlobs_Int uses a KeyValuePair as its key, so each logged entry shows both
				// the camera type and the number.
				sb.AppendFormatSafe("CameraBlobs_Int: {0}, ", this.CameraBlobs_Int.Log());
				sb.AppendFormatSafe("GeometryIncomplete: {0}, ", this.GeometryIncomplete);
				sb.AppendFormatSafe("SuppressLimitCheck: {0}, ", this.SuppressLimitCheck);
				sb.AppendFormatSafe("ChannelAreaMinTolerance: {0}, ", this.ChannelAreaMinTolerance);
				sb.AppendFormatSafe("NozzlePositionRequired: {0}, ", this.NozzlePositionRequired);
			}
			catch {}
			return sb.ToString();
		}

	}

}
