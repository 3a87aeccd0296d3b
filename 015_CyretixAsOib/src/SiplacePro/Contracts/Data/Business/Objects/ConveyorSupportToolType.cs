using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. This type derives from NamedObjectBase, so the
	/// base text comes from that class.
	/// </summary>
	[DataContract(Name = "ConveyorSupportToolType", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorSupportToolType : Architecture.BaseClasses.NamedObjectBase
	{
		/// <summary>
		/// Holds the SizeX property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember] public double SizeX { get; set; }

		/// <summary>
		/// Holds the SizeY property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember] public double SizeY { get; set; }

		[DataMember] public Dictionary<Int32, KeyValuePair<long, String>> Comments_CR_Long { get; set; }

		[DataMember] public List<ExternalLink> ExternalLinks { get; set; }

		/// <summary>
		/// Holds the OffsetZeroPointX property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember] public double OffsetZeroPointX { get; set; }

		/// <summary>
		/// Holds the OffsetZeroPointY property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember] public double OffsetZeroPointY { get; set; }

		/// <summary>
		/// Holds the BarcodeFiducial property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember] public Fiducial BarcodeFiducial { get; set; }

		/// <summary>
		/// Holds the BarcodeVerificationString property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember] public String BarcodeVerificationString { get; set; }

		/// <summary>
		/// Holds the Fiducials property of the entity Conveyor Support Tool Type.		/// </summary>
		[DataMember(Order= 31)] public List<Fiducial> Fiducials { get; set; }

		/// <summary>
		/// Prints the members in declaration order up to BarcodeVerificationString. Fiducials is
		/// not written.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "SizeX",SizeX);
				sb.AppendFormatSafe("{0}: {1}, ", "SizeY",SizeY);
				// If a Log() call throws, the catch stops the output at this point, and the later
				// pairs are missing.
				sb.AppendFormatSafe("{0}: {1}, ", "Comments_CR_Long",Comments_CR_Long.Log());
				sb.AppendFormatSafe("{0}: {1}, ", "ExternalLinks",ExternalLinks.Log());
				sb.AppendFormatSafe("{0}: {1}, ", "OffsetZeroPointX",OffsetZeroPointX);
				sb.AppendFormatSafe("{0}: {1}, ", "OffsetZeroPointY",OffsetZeroPointY);
				sb.AppendFormatSafe("{0}: {1}, ", "BarcodeFiducial",BarcodeFiducial);
				sb.AppendFormatSafe("{0}: {1}, ", "BarcodeVerificationString",BarcodeVerificationString);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
