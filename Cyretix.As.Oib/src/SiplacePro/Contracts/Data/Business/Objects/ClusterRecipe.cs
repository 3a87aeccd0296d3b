using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// A ClusterRecipe defines the objects which will be used in the Cluster Job feature. 
    /// A standard ClusterRecipe will define the Board Type and Board Setup, assigned by the user 
    /// as a Job Name, while allowing the user to define the optimal way to combine them. The 
    /// ClusterRecipe holds all information needed to describe the assigned Recipe and Production 
    /// Method.
    /// </summary>
    [DataContract(Name = "ClusterRecipe",
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ClusterRecipe : NonServerObjectBase
    {
        /// <summary>
        /// - Reference to the Board Recipe associated with this Cluster Board type Objects.
        /// </summary> 
        [Obsolete("Please use the new BoardRef_Long property instead.")]
        [DataMember]
        public int BoardRef
        {
            // Truncates BoardRef_Long to int; a reference above int.MaxValue reads back wrapped,
            // e.g. 2147483648 becomes -2147483648.
            get { return (int)this.BoardRef_Long; }
            // No separate field; the obsolete int member and BoardRef_Long both serialize the same
            // value, and the one deserialized later takes effect.
            set { this.BoardRef_Long = value; }
        }

        /// <summary>
        /// - Reference to the second Board Recipe (if this Cluster Board contains two 
        /// board types together). Is Invalid if this Cluster Board only defines a single Board Recipe.
        /// </summary> 
        [Obsolete("Please use the new Board2Ref_Long property instead.")]
        [DataMember]
        public int Board2Ref
        {
            // Same narrowing as BoardRef, applied to the second board reference.
            get { return (int)this.Board2Ref_Long; }
            // Writes through to Board2Ref_Long, so both wire members must stay consistent.
            set { this.Board2Ref_Long = value; }
        }

        /// <summary>
        /// - Indicates whether the associated Board Recipe has its longest 
        /// dimension along the conveyor direction or at a 90-deg angle.
        /// </summary>
        [DataMember]
        [Obsolete]
        public BoardOrientation BoardOrientation { get; set; }

		/// <summary>
		/// - Indicates whether the associated second Board Recipe has its longest 
		/// dimension along the conveyor direction or at a 90-deg angle.
		/// </summary>
		[DataMember]
        [Obsolete]
        public BoardOrientation Board2Orientation { get; set; }

        /// <summary>
        /// - Indicates whether a Board Variant should be processed with it's top or its bottom
        /// side up.
        /// </summary>
        [DataMember]
        [Obsolete]
        public BoardSide BoardSide { get; set; }

		/// <summary>
		/// - Indicates whether a second Board Variant should be processed with it's top or its bottom
		/// side up.
		/// </summary>
		[DataMember]
        [Obsolete]
        public BoardSide Board2Side { get; set; }
        
        /// <summary>
        /// - Number of repetitions of each boards. To meet the correct repetition ratio of
        /// combined boards for merged processes (Lot Size)
        /// </summary>
        [DataMember]
        public int LotSize { get; set; }
        
        /// <summary>
        /// - User-defined Job Name for merged Job Document.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// - Indicates upon which conveyor lane the cluster board recipe is planned to
        /// be placed.
        /// </summary>
        [DataMember]
        [Obsolete]
        public ConveyorLaneType ConveyorLane { get; set; }

        /// <summary>
        /// - The summed length of the combined board set.
        /// </summary>
        [DataMember]
        public double CombinedBoardLength { get; set; }

        /// <summary>
        /// - The summed width of the combined board set.
        /// </summary>
        [DataMember]
        public double CombinedBoardWidth { get; set; }

        /// <summary>
        /// If true, Cluster Recipe is omitted and 
        /// NOT included in the Job List and Table building process.
        /// </summary>
        [DataMember(Order = 9)]
        public bool Omit { get; set; }

        /// <summary>
        /// Specifies whether LotSize refers to sets of boards or
        /// individual boards.
        /// </summary>
        [DataMember(Order = 13)]
        [Obsolete]
        public LotSizeCountUnit LotSizeCountUnit { get; set; }

		/// <summary>
		/// - Indicates whether the associated Board Recipe has its longest 
		/// 	- dimension along the conveyor direction or at a 90-deg angle.
		/// </summary>
		[DataMember(Order = 16)]
        public int BoardOrientation_Int { get; set; }

		/// <summary>
		/// - Indicates whether the associated second Board Recipe has its longest 
		/// 	- dimension along the conveyor direction or at a 90-deg angle.
		/// </summary>
		[DataMember(Order = 16)]
        public int Board2Orientation_Int { get; set; }

		/// <summary>
		/// - Indicates whether a Board Variant should be processed with it's top or its bottom
		/// 	- side up.
		/// </summary>
		[DataMember(Order = 16)]
        public int BoardSide_Int { get; set; }

		/// <summary>
		/// - Indicates whether a second Board Variant should be processed with it's top or its bottom
		/// 	- side up.
		/// </summary>
		[DataMember(Order = 16)]
        public int Board2Side_Int { get; set; }

		/// <summary>
		/// - Indicates upon which conveyor lane the cluster board recipe is planned to
		/// 	- be placed.
		/// </summary>
        [DataMember(Order = 16)]
        public int ConveyorLane_Int { get; set; }

        /// <summary>
        /// Specifies whether LotSize refers to sets of boards or
        /// individual boards.
        /// </summary>
		[DataMember(Order = 16)]
        public int LotSizeCountUnit_Int { get; set; }

		/// <summary>
		/// - Reference to the Board Recipe associated with this Cluster Board type Objects.
		/// </summary>
		[DataMember(Order = 26)]
        public long BoardRef_Long { get; set; }

		/// <summary>
		/// - Reference to the second Board Recipe (if this Cluster Board contains two 
		/// 	- board types together). Is Invalid if this Cluster Board only defines a single Board Recipe.
		/// </summary>
		[DataMember(Order = 26)]
        public long Board2Ref_Long { get; set; }

		/// <summary>
		/// Prints the current members, the _Int and _Long forms rather than the obsolete enum or
		/// int ones, in one line; exceptions are swallowed, so the result may stop partway.
		/// </summary>
		public override string ToString()
		{
			// The builder is declared outside the try block, so text appended before a failure is
			// still returned.
			var builder = new StringBuilder();
			try
			{
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("BoardRef_Long: {0}, ", this.BoardRef_Long);
                builder.AppendFormatSafe("Board2Ref_Long: {0}, ", this.Board2Ref_Long);
                builder.AppendFormatSafe("BoardOrientation_Int: {0}, ", this.BoardOrientation_Int);
                builder.AppendFormatSafe("Board2Orientation_Int: {0}, ", this.Board2Orientation_Int);
                builder.AppendFormatSafe("BoardSide_Int: {0}, ", this.BoardSide_Int);
                builder.AppendFormatSafe("Board2Side_Int: {0}, ", this.Board2Side_Int);
                builder.AppendFormatSafe("LotSize: {0}, ", this.LotSize);
                // A null Name prints as empty text after the label, with no exception.
                builder.AppendFormatSafe("Name: {0}, ", this.Name);
                builder.AppendFormatSafe("ConveyorLane_Int: {0}, ", this.ConveyorLane_Int);
                // Doubles use the current culture, so the decimal separator in the log can vary by
                // machine.
                builder.AppendFormatSafe("CombinedBoardLength: {0}, ", this.CombinedBoardLength);
                builder.AppendFormatSafe("CombinedBoardWidth: {0}, ", this.CombinedBoardWidth);
                builder.AppendFormatSafe("Omit: {0}, ", this.Omit);
                builder.AppendFormatSafe("LotSizeCountUnit_Int: {0}, ", this.LotSizeCountUnit_Int);
			}
			catch {}
			// The line ends with a trailing ", " whenever at least one append succeeded.
			return builder.ToString();
		}
    }
}
