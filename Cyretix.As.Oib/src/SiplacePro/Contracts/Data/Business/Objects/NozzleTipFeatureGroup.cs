/*
 * Describes a nozzle-tip feature group: a raw group-type code, pitches, feature and group counts,
 * an angle, an X/Y/Z offset, an alignment code and one contained feature. Feature is itself an
 * INozzleTipFeature, so a group can hold an ellipse, polygon, rectangle or another group, and
 * ToString nests the inner feature's text inside its own.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Runtime.Serialization;
	using System.Text;
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NozzleTipFeatureGroup")]
	public class NozzleTipFeatureGroup : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.INozzleTipFeature
	{
		/// <summary>
		/// This is stored as a raw int, and no enum conversion happens in this class.
		/// </summary>
		[DataMember]
		public int GroupType_Int
		{
			get;
			set;
		}
		
		[DataMember]
		public double Pitch
		{
			get;
			set;
		}
		
		[DataMember]
		public double GroupPitch
		{
			get;
			set;
		}
		
		[DataMember]
		public int NumberOfFeatures
		{
			get;
			set;
		}
		
		[DataMember]
		public int NumberOfGroups
		{
			get;
			set;
		}
		
		[DataMember]
		public double Angle
		{
			get;
			set;
		}
		
		[DataMember]
		public double OffsetX
		{
			get;
			set;
		}
		
		[DataMember]
		public double OffsetY
		{
			get;
			set;
		}
		
		[DataMember]
		public double OffsetZ
		{
			get;
			set;
		}
		
		/// <summary>
		/// This is a plain int code, and this class checks no range on it.
		/// </summary>
		[DataMember]
		public int Alignment
		{
			get;
			set;
		}
		
		/// <summary>
		/// This is declared as the interface type, so the DataContractSerializer must be told the
		/// runtime type, through known types, to write or read it.
		/// </summary>
		[DataMember]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.INozzleTipFeature Feature
		{
			get;
			set;
		}
		
		/// <summary>
		/// Feature is formatted with its own ToString, so a group holding a rectangle prints the
		/// rectangle's full field list inside its "Feature: " entry. The empty catch returns
		/// whatever text was built if any step throws.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("GroupType_Int: {0}, ", GroupType_Int);
				sb.AppendFormatSafe("Pitch: {0}, ", Pitch);
				sb.AppendFormatSafe("GroupPitch: {0}, ", GroupPitch);
				sb.AppendFormatSafe("NumberOfFeatures: {0}, ", NumberOfFeatures);
				sb.AppendFormatSafe("NumberOfGroups: {0}, ", NumberOfGroups);
				sb.AppendFormatSafe("Angle: {0}, ", Angle);
				sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
				sb.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
				sb.AppendFormatSafe("Alignment: {0}, ", Alignment);
				sb.AppendFormatSafe("Feature: {0}, ", Feature);
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
