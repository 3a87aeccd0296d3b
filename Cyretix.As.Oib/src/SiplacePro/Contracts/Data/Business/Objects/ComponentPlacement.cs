namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Runtime.Serialization;
	using System.Text;
	using System.Collections.Generic;

	using As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

	#endregion

	/// <summary>
	/// Placement
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
		Name = "ComponentPlacement")]
	public class ComponentPlacement : NonServerObjectBase
	{
		#region Auto generated properties

		/// <summary>
		/// Offset on the Y axis. 
		/// </summary>
		[DataMember]
		public double OffsetY { get; set; }

		/// <summary>
		/// Offset on the X axis. 
		/// </summary>
		[DataMember]
		public double OffsetX { get; set; }

		/// <summary>
		/// What kind of Component.
		/// </summary>
		[Obsolete("Please use the new Component_Long property instead.")]
		[DataMember]
		public int Component
		{
			get
			{
				// The cast is unchecked by default, so a Component_Long outside the int range
				// wraps instead of throwing; the obsolete int view is only exact for values that
				// fit in 32 bits.
				return (int)this.Component_Long;
			}
			set
			{
				// Writing through the legacy int widens into Component_Long, so both members
				// always describe the same component and only Component_Long carries the full
				// value.
				this.Component_Long = value;
			}
		}

		/// <summary>
		/// Angle of placement in degrees.
		/// </summary>
		[DataMember]
		public double Angle { get; set; }

		/// <summary>
		/// Used to show the level of nesting in the Placement tree.
		/// </summary>
		[DataMember]
		public int Level { get; set; }

		/// <summary>
		/// The LIBRARY_CAD_UNIT program unit number of the CAD shape used by the Assembly Solution software.
		/// </summary>
		[DataMember]
		public String CADShape { get; set; }

		/// <summary>
		/// The LIBRARY_CAD_UNIT Program Unit Description of the CAD shape used by the Assembly Solution software.
		/// </summary>
		[DataMember]
		public String CADDescription { get; set; }

		/// <summary>
		/// The LIBRARY_BOM Program Unit Description of the Component used by the Assembly Solution software.
		/// </summary>
		[DataMember]
		public String ComponentDescription { get; set; }

		/// <summary>
		/// Indicator whether the part should be displayed transparent. 
		/// </summary>
		[DataMember]
		public bool Transparent { get; set; }

		/// <summary>
		/// The degree of transparency used when displaying the part. 
		/// </summary>
		[DataMember]
		public int TransparencyLevel { get; set; }

		/// <summary>
		/// Color of the component in the Assembly Solutions software.
		/// </summary>
		[DataMember]
		public Color	Color				{ get; set; }

		/// <summary>
		/// Shape of the component as a member of ComponentShapes.
		/// </summary>
		[DataMember]
		public int ComponentShape { get; set; }

		/// <summary>
		/// Indicates if the placement is omitted from the total placement tree.
		/// </summary>
		[DataMember(Order = 4)]
		public bool Omit { get; set; }

		/// <summary>
		/// Indicates if the placement feeder setup is exclusive.
		/// </summary>
		[DataMember(Order = 4)]
		public bool Exclusive { get; set; }

		/// <summary>
		/// The reference designators delimted by a space.
		/// </summary>
		[DataMember(Order = 4)]
		public String RefDesignator { get; set; }

		/// <summary>
		/// True if we should move the placement head to the teach position after placing this component
		/// </summary>
		[DataMember(Order = 7)]
		public bool TeachPosition { get; set; }

		/// <summary>
		/// Offset applied to the placement.
		/// </summary>
		[DataMember(Order = 7)]
		public PlacementOffset PlacementOffset { get; set; }

		/// <summary>
		/// List of alternatives that that can replace the primary part at the PCB position.
		/// </summary>
		[DataMember(Order = 7)]
		public List<AlternativeComponent>	AlternativeComponents { get; set; }

		/// <summary>
		/// This is an offset made in the teach position. 
		/// </summary>
		[DataMember(Order = 7)]
		public double TeachPlacementOffsetX { get; set; }

		/// <summary>
		/// This is an offset made in the teach position. 
		/// </summary>
		[DataMember(Order = 7)]
		public double TeachPlacementOffsetY { get; set; }

		/// <summary>
		/// This is an angle made in the teach position. 
		/// </summary>
		[DataMember(Order = 7)]
		public double TeachPlacementAngle { get; set; }

		/// <summary>
		/// Indicates that an adhesive is being used on the component. 
		/// </summary>
		[DataMember(Order = 9)]
		public bool Glue { get; set; }

		/// <summary>
		/// OpticalCenteringOfTopSide
		/// </summary>
		[DataMember(Order = 15)]
		public bool OpticalCenteringOfTopSide { get; set; }

		/// <summary>
		/// Inspections of the placement position, keyed by inspection type.
		/// </summary>
		[DataMember(Order = 23)]
		public Dictionary<int, PlacementPositionInspection> InspectionTypes_Int { get; set; }

		/// <summary>
		/// Type of component.
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 Component_Long { get; set; }

		/// <summary>
		/// PlacementAccuracySpecification
		/// </summary>
		[DataMember(Order = 29)]
		public PlacementAccuracySpecification Accuracy { get; set; }

		#endregion

		#region Overrides

		/// <summary>
		/// Output current values of properties.
		/// </summary>
		public override string ToString()
		{
			var sbLoggingString = new StringBuilder();
			
			// Any exception while formatting is swallowed, so logging never throws; the caller
			// gets whatever text was appended before the failure, possibly only a prefix.
			try
			{
				sbLoggingString.AppendFormatSafe("{0}, ", base.ToString());
				sbLoggingString.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				sbLoggingString.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				// Only Component_Long is written; the obsolete Component property is left out
				// because it is a truncated view of the same value.
				sbLoggingString.AppendFormatSafe("Component_Long: {0}, ", this.Component_Long);
				sbLoggingString.AppendFormatSafe("Angle: {0}, ", this.Angle);
				sbLoggingString.AppendFormatSafe("Color: {0}, ", this.Color);
				sbLoggingString.AppendFormatSafe("Level: {0}, ", this.Level);
				sbLoggingString.AppendFormatSafe("CADShape: {0}, ", this.CADShape);
				sbLoggingString.AppendFormatSafe("CADDescription: {0}, ", this.CADDescription);
				sbLoggingString.AppendFormatSafe("ComponentDescription: {0}, ", this.ComponentDescription);
				sbLoggingString.AppendFormatSafe("Transparent: {0}, ", this.Transparent);
				sbLoggingString.AppendFormatSafe("TransparencyLevel: {0}, ", this.TransparencyLevel);
				sbLoggingString.AppendFormatSafe("TeachPosition: {0}, ", this.TeachPosition);
				// A null AlternativeComponents list goes through the Log extension here rather
				// than through the format argument, so how null shows depends on that helper.
				sbLoggingString.AppendFormatSafe("AlternativeComponents: {0}, ", this.AlternativeComponents.Log());
				sbLoggingString.AppendFormatSafe("PlacementOffset: {0}, ", this.PlacementOffset);
				sbLoggingString.AppendFormatSafe("Glue: {0}, ", this.Glue);
				sbLoggingString.AppendFormatSafe("OpticalCenteringOfTopSide: {0}, ", this.OpticalCenteringOfTopSide);
				sbLoggingString.AppendFormatSafe("ComponentShape: {0}, ", this.ComponentShape);
				sbLoggingString.AppendFormatSafe("Omit: {0}, ", this.Omit);
				sbLoggingString.AppendFormatSafe("Exclusive: {0}, ", this.Exclusive);
				sbLoggingString.AppendFormatSafe("RefDesignator: {0}, ", this.RefDesignator);
				sbLoggingString.AppendFormatSafe("InspectionTypes: {0}, ", this.InspectionTypes_Int.Log());
				// Accuracy, InspectionTypes_Int and AlternativeComponents are passed through Log,
				// while PlacementOffset and Color go straight to the format call and rely on their
				// own ToString.
				sbLoggingString.AppendFormatSafe("Accuracy: {0}, ", this.Accuracy.Log());
			}
			catch
			{
			}
			
			// Each entry ends with ", ", so the result always carries a trailing separator.
			return sbLoggingString.ToString();
		}

		#endregion

		[DataMember]
		public bool UseAlternativePlacementProcess { get; set; }

		[DataMember]
		public int AlternativePlacementProcessIndex { get; set; }

	}
}
