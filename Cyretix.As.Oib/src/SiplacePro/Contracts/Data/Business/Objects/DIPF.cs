/*
 * Carries tolerance values, polarity and pickup settings, two string-keyed group dictionaries,
 * ICOS width and length, a body object and a placement offset across a data-contract boundary,
 * with a ToString that flattens them into one log line. The three enum-typed properties marked
 * Obsolete sit beside int properties with matching names, and ToString prints only the int forms.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Text;
	/// <summary>
	/// No member gives a Name, so each property's name is its element name, and renaming one
	/// changes the serialized form. The DataContractSerializer writes base-class members first,
	/// then the members with no Order alphabetically, then BodyType_Int, CSDIPFType_Int and
	/// DIPFSymmetry_Int (Order 16, alphabetically), then PlacementOffset (Order 22).
	/// </summary>
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "DIPF")]
	public class DIPF : NonServerObjectBase
	{
		[DataMember]
		public double SizeTolX
		{
			get;
			set;
		}
		
		[DataMember]
		public double SizeTolY
		{
			get;
			set;
		}
		
		[DataMember]
		public double SizeTolZ
		{
			get;
			set;
		}
		
		[DataMember]
		public double OrthogonalLimitError
		{
			get;
			set;
		}
		
		[DataMember]
		public PolarityMark PolarityMark
		{
			get;
			set;
		}
		
		[DataMember]
		public PickupLocation PickupLocation
		{
			get;
			set;
		}
		
		[DataMember]
		public int Version
		{
			get;
			set;
		}
		
		/// <summary>
		/// This has no initializer, so a new instance holds null here until a dictionary is
		/// assigned.
		/// </summary>
		[DataMember]
		public Dictionary<string, GroupType> Groups
		{
			get;
			set;
		}
		
		[DataMember]
		[Obsolete]
		public BodyType BodyType
		{
			get;
			set;
		}
		
		[DataMember]
		[Obsolete]
		public CSDIPFType CSDIPFType
		{
			get;
			set;
		}
		
		/// <summary>
		/// This is kept apart from Groups. HasDifferentGroupCollection is a plain flag, and nothing
		/// in this class compares the two dictionaries or sets the flag.
		/// </summary>
		[DataMember]
		public Dictionary<string, GroupType> GroupsSIPLACEVision
		{
			get;
			set;
		}
		
		[DataMember]
		[Obsolete]
		public DIPF_Symmetry DIPFSymmetry
		{
			get;
			set;
		}
		
		[DataMember]
		public bool GeometryIncomplete
		{
			get;
			set;
		}
		
		[DataMember]
		public double WidthICOS
		{
			get;
			set;
		}
		
		[DataMember]
		public double LengthICOS
		{
			get;
			set;
		}
		
		[DataMember]
		public ObjectBase Body
		{
			get;
			set;
		}
		
		[DataMember]
		public bool HasDifferentGroupCollection
		{
			get;
			set;
		}
		
		[DataMember(Order = 16)]
		public int BodyType_Int
		{
			get;
			set;
		}
		
		[DataMember(Order = 16)]
		public int CSDIPFType_Int
		{
			get;
			set;
		}
		
		[DataMember(Order = 16)]
		public int DIPFSymmetry_Int
		{
			get;
			set;
		}
		
		[DataMember(Order = 22)]
		public DIPFPlacementOffset PlacementOffset
		{
			get;
			set;
		}
		
		/// <summary>
		/// Output starts with the base class's text, and each field follows as "Name: value, ", so
		/// the result ends with a trailing comma and space. If any step throws, the empty catch
		/// keeps the text built so far and returns it instead of passing the error on.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
				sb.AppendFormatSafe("SizeTolZ: {0}, ", SizeTolZ);
				sb.AppendFormatSafe("OrthogonalLimitError: {0}, ", OrthogonalLimitError);
				sb.AppendFormatSafe("Body: {0}, ", Body);
				sb.AppendFormatSafe("PolarityMark: {0}, ", this.PolarityMark);
				sb.AppendFormatSafe("PickupLocation: {0}, ", this.PickupLocation);
				sb.AppendFormatSafe("Version: {0}, ", Version);
				// Groups and GroupsSIPLACEVision go through the Log extension rather than plain
				// formatting, because a dictionary's own ToString shows only its type name.
				sb.AppendFormatSafe("Groups: {0}, ", Groups.Log());
				sb.AppendFormatSafe("BodyType_Int: {0}, ", BodyType_Int);
				sb.AppendFormatSafe("CSDIPFType_Int: {0}, ", CSDIPFType_Int);
				sb.AppendFormatSafe("GroupsSIPLACEVision: {0}, ", GroupsSIPLACEVision.Log());
				sb.AppendFormatSafe("DIPFSymmetry_Int: {0}, ", DIPFSymmetry_Int);
				sb.AppendFormatSafe("GeometryIncomplete: {0}, ", GeometryIncomplete);
				sb.AppendFormatSafe("WidthICOS: {0}, ", WidthICOS);
				sb.AppendFormatSafe("LengthICOS: {0}, ", LengthICOS);
				sb.AppendFormatSafe("PlacementOffset: {0}, ", this.PlacementOffset);
				sb.AppendFormatSafe("HasDifferentGroupCollection: {0}, ", HasDifferentGroupCollection);
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
