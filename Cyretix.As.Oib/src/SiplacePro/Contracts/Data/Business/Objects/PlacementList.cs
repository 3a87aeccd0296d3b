//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList
//
//		Description: Data set describing how a PCB, a panel, or a virtual layout is to be assembled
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
	/// Data set describing how a PCB, a panel, or a virtual layout is to be assembled
	/// </summary>
	
	[DataContractAttribute(Name="PlacementList", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacementList : Architecture.BaseClasses.NamedObjectBase
	{
		#region Members










		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the component placements.
		/// </summary>
		/// <value>
		/// The component placements.
		/// </value>
		[DataMemberAttribute()]
		public Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> ComponentPlacements { get; set; }
		/// <summary>
		/// Gets or sets the comments.
		/// </summary>
		/// <value>
		/// The comments.
		/// </value>
		[DataMemberAttribute()]
		public Dictionary<int, String> Comments { get; set; }
		/// <summary>
		/// Gets or sets the precedences.
		/// </summary>
		/// <value>
		/// The precedences.
		/// </value>
		[DataMemberAttribute()]
		public List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence> Precedences { get; set; }
		/// <summary>
		/// Gets or sets the current PCB side is temp.
		/// </summary>
		/// <value>
		/// The current PCB side is temp.
		/// </value>
		[DataMemberAttribute()]
		[Obsolete("Please use the new CurrentBoardSideTemp_Long property instead.")]
		public int CurrentBoardSideTemp { get { return (int)CurrentBoardSideTemp_Long; }  set { CurrentBoardSideTemp_Long = value; } }


		/// <summary>
		/// Gets or sets the variant information.
		/// </summary>
		/// <value>
		/// The variant information.
		/// </value>
		[DataMember(Order = 7)]
		[Obsolete("Please use the new VariantInformation_Long property instead.")]
		public int VariantInformation { get { return (int)VariantInformation_Long; }  set { VariantInformation_Long = value; } }


		/// <summary>
		/// Gets or sets the comments_ cr.
		/// </summary>
		/// <value>
		/// The comments_ cr.
		/// </value>
		[DataMember(Order = 8)]
		[Obsolete("Please use the new Comments_CR_Long property instead.")]
		public Dictionary<int,KeyValuePair<int, String>> Comments_CR { get; set; }


		/// <summary>
		/// Gets or sets the external links.
		/// </summary>
		/// <value>
		/// The external links.
		/// </value>
		[DataMember(Order = 14)]
		public List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks { get; set; }




		#endregion


		#region Long

		/// <summary>
		/// Gets or sets the comments with long keys.
		/// </summary>
		[DataMember(Order = 26)]
		public Dictionary<int,KeyValuePair<Int64, String>> Comments_CR_Long { get; set; }


		/// <summary>
		/// VariantInformation Backing field
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 VariantInformation_Long { get; set; }


		/// <summary>
		/// CurrentBoardSideTemp Backing field
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 CurrentBoardSideTemp_Long { get; set; }




		#endregion


		#region Enum




		#endregion


		#region Structs


			/// <summary>
			/// Gets or sets the component placement pairs.
			/// </summary>
			/// <value>
			/// The component placement pairs.
			/// </value>
			[DataMember(Order = 29)]
			public List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacementPair> ComponentPlacementPairs { get; set; }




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
			// The collections are dumped through Log extensions. A null collection that makes Log
			// throw ends the dump at that point, because the exception is swallowed.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// This object derives from the named base rather than the non-server base, so the
				// leading base dump differs from the sibling objects.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				// The component placements are keyed by string, so their order in the log follows
				// the dictionary's enumeration and not any placement sequence.
				stringBuilder.AppendFormatSafe("ComponentPlacements: {0}, ", ComponentPlacements.Log());
				// Only the long-keyed comments are logged; the older Comments and obsolete
				// Comments_CR members are not dumped.
				stringBuilder.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
				stringBuilder.AppendFormatSafe("Precedences: {0}, ", Precedences.Log());
				// The 64-bit backing value is logged here. The obsolete int VariantInformation
				// view narrows it with a cast and can differ for large values.
				stringBuilder.AppendFormatSafe("VariantInformation_Long: {0}, ", VariantInformation_Long);
				stringBuilder.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
				// The board side value is logged from its 64-bit backing field for the same reason
				// as the variant information.
				stringBuilder.AppendFormatSafe("CurrentBoardSideTemp_Long: {0}, ", CurrentBoardSideTemp_Long);
				// The component placement pairs carry the highest Order, 29, so they come last on
				// the wire as well as in this dump.
				stringBuilder.AppendFormatSafe("ComponentPlacementPairs: {0}, ", ComponentPlacementPairs.Log());
			}
			catch
			{
			}

			// If an earlier collection's Log call threw, later fields such as the pairs are
			// missing from the returned text.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
