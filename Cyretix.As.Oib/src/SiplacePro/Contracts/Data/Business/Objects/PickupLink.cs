//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLink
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
	/// The contract name and namespace, not the class name, identify this type on the wire, so
	/// changing either breaks existing clients while renaming the class alone does not. Members
	/// without an explicit Order are serialized first in alphabetical order, followed by the
	/// ordered members by ascending Order.
	/// </summary>
	[DataContractAttribute(Name="PickupLink", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PickupLink : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members


		




		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the index.
		/// </summary>
		/// <value>
		/// The index.
		/// </value>
		[DataMemberAttribute()]
		public int Index { get; set; }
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
		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>
		/// The location.
		/// </value>
		[DataMemberAttribute()]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Location Location { get; set; }
		/// <summary>
		/// Gets or sets the track.
		/// </summary>
		/// <value>
		/// The track.
		/// </value>
		[DataMemberAttribute()]
		public int Track { get; set; }
		/// <summary>
		/// Gets or sets the level.
		/// </summary>
		/// <value>
		/// The level.
		/// </value>
		[DataMemberAttribute()]
		public int Level { get; set; }
		/// <summary>
		/// Gets or sets the reserve.
		/// </summary>
		/// <value>
		/// The reserve.
		/// </value>
		[DataMemberAttribute()]
		public int Reserve { get; set; }
		/// <summary>
		/// Gets or sets the component.
		/// </summary>
		/// <value>
		/// The component.
		/// </value>
		[DataMemberAttribute()]
		[Obsolete("Please use the new Component_Long property instead.")]
		public int Component { get { return (int)Component_Long; }  set { Component_Long = value; } }
		/// <summary>
		/// Gets or sets the angle.
		/// </summary>
		/// <value>
		/// The angle.
		/// </value>
		[DataMemberAttribute()]
		public double Angle { get; set; }
		/// <summary>
		/// Gets or sets the tower.
		/// </summary>
		/// <value>
		/// The tower.
		/// </value>
		[DataMemberAttribute()]
		public int Tower { get; set; }
		/// <summary>
		/// Gets or sets the station.
		/// </summary>
		/// <value>
		/// The station.
		/// </value>
		[DataMemberAttribute()]
		[Obsolete("Please use the new Station_Long property instead.")]
		public int Station { get { return (int)Station_Long; }  set { Station_Long = value; } }


		/// <summary>
		/// Gets or sets the location as integer value.
		/// </summary>
		[DataMember(Order = 16)]
		public int Location_Int { get; set; }




		#endregion


		#region Long

		/// <summary>
		/// Component Backing field
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 Component_Long { get; set; }

		/// <summary>
		/// Station Backing field
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 Station_Long { get; set; }




		#endregion


		#region Enum

		/// <summary>
		/// Gets or sets the link type as integer value.
		/// </summary>
		[DataMember(Order =26)]
		public int LinkType_Int { get; set; }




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
			// Every value is appended inside one try block, so if any append throws, the text
			// built up to that point is returned instead of the exception.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base object's own dump comes first, so each log line starts with the shared
				// base fields.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("Index: {0}, ", Index);
				stringBuilder.AppendFormatSafe("Track: {0}, ", Track);
				stringBuilder.AppendFormatSafe("Level: {0}, ", Level);
				stringBuilder.AppendFormatSafe("Reserve: {0}, ", Reserve);
				// The 64-bit backing value is logged rather than the obsolete int property, so
				// values outside the int range still appear unchanged.
				stringBuilder.AppendFormatSafe("Component_Long: {0}, ", Component_Long);
				stringBuilder.AppendFormatSafe("Tower: {0}, ", Tower);
				// As with the component, the 64-bit station value is logged, because the obsolete
				// int view of it can hold a different value.
				stringBuilder.AppendFormatSafe("Station_Long: {0}, ", Station_Long);
				stringBuilder.AppendFormatSafe("Location_Int: {0}, ", Location_Int);
				stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
				stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
				// This is the last entry, so it has no trailing separator. The obsolete Location
				// object is not dumped; only its integer form is.
				stringBuilder.AppendFormatSafe("Angle: {0}", Angle);
			}
			catch
			{
			}

			// On the exception path this may be a partial dump, or only the base text.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
