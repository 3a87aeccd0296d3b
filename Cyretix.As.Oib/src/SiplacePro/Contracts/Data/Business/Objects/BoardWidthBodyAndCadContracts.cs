/*
 * Declares data-contract classes that carry values between serializing endpoints. They are a
 * minimum/maximum width pair, four body types that share Angle, Color and Reflectivity plus their
 * own dimensions, and two named objects that hold CAD import settings. The classes hold no logic
 * beyond property storage, one pair of forwarding properties in CadWizardFormat, and ToString
 * overrides. Each ToString writes the base class text first, then one "Name: value, " entry per
 * chosen property through AppendFormatSafe, with collections rendered through Log(). Obsolete
 * members are still data members and are still serialized, but ToString reports the _Int and _Long
 * members in their place.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
 
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// The contract Name and Namespace, not the CLR class name, identify this type in serialized data.
/// Renaming the class is harmless on the wire, but editing either attribute value makes this type
/// stop matching payloads that other endpoints produce under the old contract.
/// </summary>
[DataContractAttribute(Name = "BoardWidthRestriction", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class BoardWidthRestriction : NonServerObjectBase
	{
		/// <summary>
		/// Nothing here checks that MinimumWidth is at most MaximumWidth, so a deserialized
		/// instance can hold any pair of doubles, including NaN.
		/// </summary>
		[DataMemberAttribute()]
		public double MinimumWidth
		{ get; set; }

		[DataMemberAttribute()]
		public double MaximumWidth
		{ get; set; }



        /// <summary>
        /// The text starts with whatever base.ToString returns, and every entry ends in ", ", so
        /// the result has a trailing separator. The empty catch means a throwing step does not
        /// propagate: the builder keeps what was appended before the failure, and that partial text
        /// is returned.
        /// </summary>
        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// The try wraps every append, so a failure in one entry stops all later entries rather
			// than skipping only that entry.
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("MinimumWidth: {0}, ", MinimumWidth);
				builder.AppendFormatSafe("MaximumWidth: {0}, ", MaximumWidth);
            }catch{
            }
            return builder.ToString();
		}






	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// The same shared trio of Angle, Color and Reflectivity appears in all four body classes, but each
/// class declares it separately. No common base carries it, so a change to one must be repeated in
/// the others.
/// </summary>
[DataContractAttribute(Name = "BodyHCyl", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class BodyHCyl : NonServerObjectBase
	{
		[DataMemberAttribute()]
		public double Angle
		{ get; set; }

		/// <summary>
		/// System.Drawing.Color is a struct, so an instance deserialized without this member holds
		/// default(Color), not null.
		/// </summary>
		[DataMemberAttribute()]
		public Color Color
		{ get; set; }

		[DataMemberAttribute()]
		public int Reflectivity
		{ get; set; }

		[DataMemberAttribute()]
		public double Length
		{ get; set; }

		[DataMemberAttribute()]
		public double Diameter
		{ get; set; }



        /// <summary>
        /// The entries follow the declaration order, Angle, Color, Reflectivity, Length and
        /// Diameter, so output from different body types lines up on the shared fields.
        /// </summary>
        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("Angle: {0}, ", Angle);
				builder.AppendFormatSafe("Color: {0}, ", Color);
				builder.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				builder.AppendFormatSafe("Length: {0}, ", Length);
				builder.AppendFormatSafe("Diameter: {0}, ", Diameter);
            }catch{
            }
            return builder.ToString();
		}






	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// The body's outline comes from the PolygonPoints list, and Height is its only dimension. Unlike
/// the rectangle and cylinder classes, it has no Width, Length or Diameter.
/// </summary>
[DataContractAttribute(Name = "BodyPolygon", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class BodyPolygon : NonServerObjectBase
	{
		/// <summary>
		/// An auto-property list has no initializer, so it is null unless a caller or the
		/// serializer assigns it. Code that iterates it must handle that case.
		/// </summary>
		[DataMemberAttribute()]
		public System.Collections.Generic.List<PolygonPoint> PolygonPoints
		{ get; set; }

		[DataMemberAttribute()]
		public double Angle
		{ get; set; }

		[DataMemberAttribute()]
		public Color Color
		{ get; set; }

		[DataMemberAttribute()]
		public int Reflectivity
		{ get; set; }

		[DataMemberAttribute()]
		public double Height
		{ get; set; }



        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				// PolygonPoints goes through Log() instead of straight into the format. If that
				// call throws, the catch below ends the output here, and Angle, Color,
				// Reflectivity and Height are left out.
				builder.AppendFormatSafe("PolygonPoints: {0}, ", PolygonPoints.Log());
				builder.AppendFormatSafe("Angle: {0}, ", Angle);
				builder.AppendFormatSafe("Color: {0}, ", Color);
				builder.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				builder.AppendFormatSafe("Height: {0}, ", Height);
            }catch{
            }
            return builder.ToString();
		}






	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// This class carries three independent extents, Width, Height and Length, along with the shared
/// Angle, Color and Reflectivity; nothing ties their values together.
/// </summary>
[DataContractAttribute(Name = "BodyRect", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class BodyRect : NonServerObjectBase
	{
		[DataMemberAttribute()]
		public double Angle
		{ get; set; }

		[DataMemberAttribute()]
		public Color Color
		{ get; set; }

		[DataMemberAttribute()]
		public int Reflectivity
		{ get; set; }

		[DataMemberAttribute()]
		public double Width
		{ get; set; }

		[DataMemberAttribute()]
		public double Height
		{ get; set; }

		[DataMemberAttribute()]
		public double Length
		{ get; set; }



        /// <summary>
        /// The entries are appended in declaration order, ending with Width, Height and Length.
        /// </summary>
        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("Angle: {0}, ", Angle);
				builder.AppendFormatSafe("Color: {0}, ", Color);
				builder.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				builder.AppendFormatSafe("Width: {0}, ", Width);
				builder.AppendFormatSafe("Height: {0}, ", Height);
				builder.AppendFormatSafe("Length: {0}, ", Length);
            }catch{
            }
            return builder.ToString();
		}






	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// This class has the same Height and Diameter members as the horizontal-cylinder class, except
/// that the horizontal one uses Length where this one uses Height.
/// </summary>
[DataContractAttribute(Name = "BodyVCyl", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class BodyVCyl : NonServerObjectBase
	{
		[DataMemberAttribute()]
		public double Angle
		{ get; set; }

		[DataMemberAttribute()]
		public Color Color
		{ get; set; }

		[DataMemberAttribute()]
		public int Reflectivity
		{ get; set; }

		[DataMemberAttribute()]
		public double Height
		{ get; set; }

		[DataMemberAttribute()]
		public double Diameter
		{ get; set; }



        /// <summary>
        /// The output mirrors the horizontal-cylinder output, with Height in place of Length.
        /// </summary>
        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("Angle: {0}, ", Angle);
				builder.AppendFormatSafe("Color: {0}, ", Color);
				builder.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
				builder.AppendFormatSafe("Height: {0}, ", Height);
				builder.AppendFormatSafe("Diameter: {0}, ", Diameter);
            }catch{
            }
            return builder.ToString();
		}






	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// The class derives from NamedObjectBase rather than NonServerObjectBase, so its base ToString
/// text comes from that other base class.
/// </summary>
[DataContractAttribute(Name = "CadImportMappingRule", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CadImportMappingRule : NamedObjectBase
	{
		/// <summary>
		/// Comments is serialized but not written by ToString, which reports only Comments_CR_Long.
		/// </summary>
		[DataMemberAttribute()]
		public System.Collections.Generic.Dictionary<int, string> Comments
		{ get; set; }

		/// <summary>
		/// The member is obsolete, but it keeps its DataMember attribute and is still written and
		/// read. Only the compiler warning steers code toward Comments_CR_Long, whose pair key is
		/// long instead of int.
		/// </summary>
		[DataMemberAttribute()]
		[Obsolete ("Please use the new Comments_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR
		{ get; set; }

		[DataMemberAttribute()]
		public System.Collections.Generic.List<ExternalLink> ExternalLinks
		{ get; set; }

		[DataMemberAttribute()]
		public StreamWrapper Stream
		{ get; set; }

		/// <summary>
		/// With Order 26, the DataContractSerializer writes this member after all members that have
		/// no Order, which come first in alphabetical order. Changing the Order value moves the
		/// element and can break exchange with peers that expect the current sequence.
		/// </summary>
		[DataMemberAttribute(Order = 26)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
		{ get; set; }



        /// <summary>
        /// Comments and the obsolete Comments_CR are left out, so the logged text shows only the
        /// long-keyed comments, the links and the stream.
        /// </summary>
        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				// Log() runs before AppendFormatSafe, so if it throws, the ExternalLinks and
				// Stream entries are lost through the catch below.
				builder.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				builder.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
				builder.AppendFormatSafe("Stream: {0}, ", Stream);
            }catch{
            }
            return builder.ToString();
		}






	}
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
/// <summary>
/// Most members are plain settings with no Order, so the serializer writes them alphabetically.
/// Members with an explicit Order follow in groups: 8, 9, 16, 23, 26 and 29, each group sorted
/// alphabetically within itself.
/// </summary>
[DataContractAttribute(Name = "CadWizardFormat", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CadWizardFormat : NamedObjectBase
	{
		[DataMemberAttribute()]
		public double BottomOffsetX
		{ get; set; }

		[DataMemberAttribute()]
		public double BottomOffsetY
		{ get; set; }

		[DataMemberAttribute()]
		public int UnitType
		{ get; set; }

		[DataMemberAttribute()]
		public double UnitMultiplier
		{ get; set; }

		[DataMemberAttribute()]
		public bool CreateComponent
		{ get; set; }

		[DataMemberAttribute()]
		public bool CreatePackageForm
		{ get; set; }

		[DataMemberAttribute()]
		public string LegalChars
		{ get; set; }

		[DataMemberAttribute()]
		public string CommentLine
		{ get; set; }

		[DataMemberAttribute()]
		public int Radix
		{ get; set; }

		[DataMemberAttribute()]
		public int RefDesPos
		{ get; set; }

		[DataMemberAttribute()]
		public int ComponentPos
		{ get; set; }

		[DataMemberAttribute()]
		public int PackageFormPos
		{ get; set; }

		[DataMemberAttribute()]
		public int XPosition
		{ get; set; }

		[DataMemberAttribute()]
		public int YPosition
		{ get; set; }

		[DataMemberAttribute()]
		public int AnglePosition
		{ get; set; }

		[DataMemberAttribute()]
		public int SidePos
		{ get; set; }

		[DataMemberAttribute()]
		public int CommentPos
		{ get; set; }

		[DataMemberAttribute()]
		public string TopName
		{ get; set; }

		[DataMemberAttribute()]
		public string BottomName
		{ get; set; }

		/// <summary>
		/// TopRotateDirection and BottomRotateDirection are still serialized alongside
		/// TopRotateDirection_Int and BottomRotateDirection_Int. Nothing here keeps the enum and
		/// int forms in step, so each pair can disagree.
		/// </summary>
		[DataMemberAttribute()]
		[Obsolete]
		public RotationDirection TopRotateDirection
		{ get; set; }

		[DataMemberAttribute()]
		[Obsolete]
		public RotationDirection BottomRotateDirection
		{ get; set; }

		[DataMemberAttribute()]
		public double TopAngleOffset
		{ get; set; }

		[DataMemberAttribute()]
		public double BottomAngleOffset
		{ get; set; }

		[DataMemberAttribute()]
		public int TopSideOrient
		{ get; set; }

		[DataMemberAttribute()]
		public int BottomSideOrient
		{ get; set; }

		[DataMemberAttribute()]
		public bool TCDAO
		{ get; set; }

		[DataMemberAttribute()]
		public string FieldDelimiter
		{ get; set; }

		[DataMemberAttribute()]
		public string ComponentFolder
		{ get; set; }

		[DataMemberAttribute()]
		public string PackageFormFolder
		{ get; set; }

		/// <summary>
		/// IllegalChars and SystemIllegalChars are plain string-to-string maps. They are serialized
		/// but not written by ToString, which reports only the _CR_Long variants.
		/// </summary>
		[DataMemberAttribute()]
		public System.Collections.Generic.Dictionary<string, string> IllegalChars
		{ get; set; }

		[DataMemberAttribute()]
		public string ComponentReadFolder
		{ get; set; }

		[DataMemberAttribute()]
		public string ComponentShapeReadFolder
		{ get; set; }

		[DataMemberAttribute()]
		public string CADShape
		{ get; set; }

		[DataMemberAttribute()]
		public string CADDescription
		{ get; set; }

		[DataMemberAttribute()]
		public string ComponentDescription
		{ get; set; }

		[DataMemberAttribute()]
		public int CADShapePos
		{ get; set; }

		[DataMemberAttribute()]
		public int CADDescriptionPos
		{ get; set; }

		[DataMemberAttribute()]
		public int ComponentDescriptionPos
		{ get; set; }

		[DataMemberAttribute()]
		public System.Collections.Generic.Dictionary<string, string> SystemIllegalChars
		{ get; set; }

		[DataMemberAttribute()]
		public int LevelPos
		{ get; set; }

		[DataMemberAttribute()]
		public int OmitPos
		{ get; set; }

		[DataMemberAttribute()]
		public int ExlusivePos
		{ get; set; }

		[DataMemberAttribute()]
		public int Barcode1Pos
		{ get; set; }

		[DataMemberAttribute()]
		public int Barcode2Pos
		{ get; set; }

		[DataMemberAttribute()]
		public int Barcode3Pos
		{ get; set; }

		[DataMemberAttribute()]
		public int Barcode4Pos
		{ get; set; }

		[DataMemberAttribute()]
		public int Barcode5Pos
		{ get; set; }

		[DataMemberAttribute()]
		public int Barcode6Pos
		{ get; set; }

		[DataMemberAttribute()]
		public int TransparentPos
		{ get; set; }

		/// <summary>
		/// IllegalChars_CR and SystemIllegalChars_CR share Order 8 and are ordered alphabetically
		/// between themselves. Both remain data members, so they travel in payloads even though
		/// ToString never reports them.
		/// </summary>
		[DataMemberAttribute(Order = 8)]
		[Obsolete ("Please use the new IllegalChars_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<int, string>> IllegalChars_CR
		{ get; set; }

		[DataMemberAttribute(Order = 8)]
		[Obsolete ("Please use the new SystemIllegalChars_CR_Long property instead.")]
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<int, string>> SystemIllegalChars_CR
		{ get; set; }

		/// <summary>
		/// MappingDataPos and MappingRules share Order 9. MappingRules is a computed property with
		/// no backing field of its own, yet it is serialized as its own element.
		/// </summary>
		[DataMemberAttribute(Order = 9)]
		public int MappingDataPos
		{ get; set; }

		/// <summary>
		/// MappingRules has no storage. It reads and writes MappingRules_Long, so both elements
		/// carry the same number when serialized. On deserialization, whichever element the
		/// serializer sets last decides the stored value, and with Order 26 that is normally
		/// MappingRules_Long.
		/// </summary>
		[DataMemberAttribute(Order = 9)]
		[Obsolete ("Please use the new MappingRules_Long property instead.")]
		public int MappingRules
		{
            // In the default unchecked context, the cast keeps only the low 32 bits. For example,
            // MappingRules_Long = 4294967297 (2^32 + 1) reads back as 1, and 2147483648 reads back
            // as -2147483648.
            get { return (int)MappingRules_Long; }
            // The int widens to long without loss. For example, setting -5 stores -5L, and reading
            // it back through this getter gives -5 again.
            set { MappingRules_Long = value; }
        }

		/// <summary>
		/// The rotation direction is stored as a plain int, with no check against the
		/// RotationDirection values. ToString reports these ints rather than the obsolete enum
		/// members.
		/// </summary>
		[DataMemberAttribute(Order = 16)]
		public int TopRotateDirection_Int
		{ get; set; }

		[DataMemberAttribute(Order = 16)]
		public int BottomRotateDirection_Int
		{ get; set; }

		[DataMemberAttribute()]
		public double TopOffsetX
		{ get; set; }

		[DataMemberAttribute()]
		public double TopOffsetY
		{ get; set; }

		[DataMemberAttribute(Order = 23)]
		public bool MatchComponentsRecursively
		{ get; set; }

		[DataMemberAttribute(Order = 23)]
		public bool MatchComponentShapesRecursively
		{ get; set; }

		/// <summary>
		/// These long-keyed maps, together with MappingRules_Long at the same Order 26, are what
		/// ToString logs in place of the older int-keyed and int-valued members.
		/// </summary>
		[DataMemberAttribute(Order = 26)]
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<long, string>> SystemIllegalChars_CR_Long
		{ get; set; }

		[DataMemberAttribute(Order = 26)]
		public System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<long, string>> IllegalChars_CR_Long
		{ get; set; }

		/// <summary>
		/// This is the single storage for both MappingRules and MappingRules_Long. Setting either
		/// property changes what the other returns.
		/// </summary>
		[DataMemberAttribute(Order = 26)]
		public long MappingRules_Long
		{ get; set; }

		/// <summary>
		/// This class has its own Comments_CR_Long and ExternalLinks. It does not inherit them from
		/// CadImportMappingRule, which declares the same pair with a different Order.
		/// </summary>
		[DataMemberAttribute(Order = 29)]
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
		{ get; set; }

		[DataMemberAttribute(Order = 29)]
		public System.Collections.Generic.List<ExternalLink> ExternalLinks
		{ get; set; }



        /// <summary>
        /// The output covers the position, offset, name and folder settings, plus only the _Int,
        /// _Long and _CR_Long variants. IllegalChars, SystemIllegalChars, the obsolete enums, the
        /// _CR maps and MappingRules are left out.
        /// </summary>
        public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try {
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("BottomOffsetX: {0}, ", BottomOffsetX);
				builder.AppendFormatSafe("BottomOffsetY: {0}, ", BottomOffsetY);
				builder.AppendFormatSafe("UnitType: {0}, ", UnitType);
				builder.AppendFormatSafe("UnitMultiplier: {0}, ", UnitMultiplier);
				builder.AppendFormatSafe("CreateComponent: {0}, ", CreateComponent);
				builder.AppendFormatSafe("CreatePackageForm: {0}, ", CreatePackageForm);
				builder.AppendFormatSafe("LegalChars: {0}, ", LegalChars);
				builder.AppendFormatSafe("CommentLine: {0}, ", CommentLine);
				builder.AppendFormatSafe("Radix: {0}, ", Radix);
				builder.AppendFormatSafe("RefDesPos: {0}, ", RefDesPos);
				builder.AppendFormatSafe("ComponentPos: {0}, ", ComponentPos);
				builder.AppendFormatSafe("PackageFormPos: {0}, ", PackageFormPos);
				builder.AppendFormatSafe("XPosition: {0}, ", XPosition);
				builder.AppendFormatSafe("YPosition: {0}, ", YPosition);
				builder.AppendFormatSafe("AnglePosition: {0}, ", AnglePosition);
				builder.AppendFormatSafe("SidePos: {0}, ", SidePos);
				builder.AppendFormatSafe("CommentPos: {0}, ", CommentPos);
				builder.AppendFormatSafe("TopName: {0}, ", TopName);
				builder.AppendFormatSafe("BottomName: {0}, ", BottomName);
				builder.AppendFormatSafe("TopRotateDirection_Int: {0}, ", TopRotateDirection_Int);
				builder.AppendFormatSafe("BottomRotateDirection_Int: {0}, ", BottomRotateDirection_Int);
				builder.AppendFormatSafe("TopAngleOffset: {0}, ", TopAngleOffset);
				builder.AppendFormatSafe("BottomAngleOffset: {0}, ", BottomAngleOffset);
				builder.AppendFormatSafe("TopSideOrient: {0}, ", TopSideOrient);
				builder.AppendFormatSafe("BottomSideOrient: {0}, ", BottomSideOrient);
				builder.AppendFormatSafe("TCDAO: {0}, ", TCDAO);
				builder.AppendFormatSafe("FieldDelimiter: {0}, ", FieldDelimiter);
				builder.AppendFormatSafe("ComponentFolder: {0}, ", ComponentFolder);
				builder.AppendFormatSafe("PackageFormFolder: {0}, ", PackageFormFolder);
				// This is the first Log() call in the method. If it throws, every entry from
				// ComponentReadFolder to ExternalLinks is missing from the returned text.
				builder.AppendFormatSafe("IllegalChars_CR_Long: {0}, ", IllegalChars_CR_Long.Log());
				builder.AppendFormatSafe("ComponentReadFolder: {0}, ", ComponentReadFolder);
				builder.AppendFormatSafe("ComponentShapeReadFolder: {0}, ", ComponentShapeReadFolder);
				builder.AppendFormatSafe("CADShape: {0}, ", CADShape);
				builder.AppendFormatSafe("CADDescription: {0}, ", CADDescription);
				builder.AppendFormatSafe("ComponentDescription: {0}, ", ComponentDescription);
				builder.AppendFormatSafe("CADShapePos: {0}, ", CADShapePos);
				builder.AppendFormatSafe("CADDescriptionPos: {0}, ", CADDescriptionPos);
				builder.AppendFormatSafe("ComponentDescriptionPos: {0}, ", ComponentDescriptionPos);
				builder.AppendFormatSafe("SystemIllegalChars_CR_Long: {0}, ", SystemIllegalChars_CR_Long.Log());
				builder.AppendFormatSafe("LevelPos: {0}, ", LevelPos);
				builder.AppendFormatSafe("OmitPos: {0}, ", OmitPos);
				builder.AppendFormatSafe("ExlusivePos: {0}, ", ExlusivePos);
				builder.AppendFormatSafe("Barcode1Pos: {0}, ", Barcode1Pos);
				builder.AppendFormatSafe("Barcode2Pos: {0}, ", Barcode2Pos);
				builder.AppendFormatSafe("Barcode3Pos: {0}, ", Barcode3Pos);
				builder.AppendFormatSafe("Barcode4Pos: {0}, ", Barcode4Pos);
				builder.AppendFormatSafe("Barcode5Pos: {0}, ", Barcode5Pos);
				builder.AppendFormatSafe("Barcode6Pos: {0}, ", Barcode6Pos);
				builder.AppendFormatSafe("TransparentPos: {0}, ", TransparentPos);
				builder.AppendFormatSafe("MappingDataPos: {0}, ", MappingDataPos);
				// MappingRules_Long is logged as the full long, so values beyond the int range
				// show here even though MappingRules would truncate them.
				builder.AppendFormatSafe("MappingRules_Long: {0}, ", MappingRules_Long);
				builder.AppendFormatSafe("TopOffsetX: {0}, ", TopOffsetX);
				builder.AppendFormatSafe("TopOffsetY: {0}, ", TopOffsetY);
				builder.AppendFormatSafe("MatchComponentsRecursively: {0}, ", MatchComponentsRecursively);
				builder.AppendFormatSafe("MatchComponentShapesRecursively: {0}, ", MatchComponentShapesRecursively);
				// The last two entries use Log(). A failure in either loses only the tail of the
				// text, because everything before it is already in the builder.
				builder.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				builder.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }catch{
            }
            // The builder is read outside the try, so a string is returned whether or not an
            // append failed. It is never null, and it is empty only if the first append itself
            // failed.
            return builder.ToString();
		}






	}
}
