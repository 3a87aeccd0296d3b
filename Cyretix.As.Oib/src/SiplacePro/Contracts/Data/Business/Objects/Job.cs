/*
 * Defines a serializable data contract for a job. It carries the recipe list, the optimizer
 * identity and date, the setup, inventory and restriction numbers, comment tables, per-component
 * setup limits and external links. Three obsolete int properties keep no storage of their own:
 * they read and write the long properties declared at the end, so old and new contract members
 * share one value. ToString builds a single-line trace of the current members after the base class
 * text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
	[DataContract(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class Job : NamedObjectBase {

		#region Properties

		[DataMember]
		public List<RecipeElement> Recipes { get; set; }

		/// <summary>
		/// Setup, Inventory and Restriction follow one pattern: the setter widens the int into the
		/// matching long property and the getter casts it back. A long value outside the int range
		/// does not come back unchanged, so 3000000000 stored in Setup_Long cannot be read back
		/// correctly through Setup.
		/// </summary>
		[DataMember]
        [Obsolete("Please use the new Setup_Long property instead.")]
        public int Setup
        {
            get { return (int)Setup_Long; }
            set { Setup_Long = value; }
        }

		[DataMember]
		public string OptimizerID { get; set; }

		[DataMember]
		public DateTime OptDate { get; set; }

        [DataMember]
        [Obsolete("Please use the new Inventory_Long property instead.")]
        public int Inventory
        {
            get { return (int)Inventory_Long; }
            set { Inventory_Long = value; }
        }

        [DataMember]
        [Obsolete("Please use the new Restriction_Long property instead.")]
        public int Restriction
        {
            get { return (int)Restriction_Long; }
            set { Restriction_Long = value; }
        }

		/// <summary>
		/// Comments holds its own data, apart from the other comment properties; nothing in this
		/// class copies values between Comments, Comments_CR and Comments_CR_Long.
		/// </summary>
		[DataMember]
        [Obsolete("Please use the new Comments_Long property instead.")]
		public Dictionary<int, string> Comments { get; set; }

        [DataMember]
        public int InitialLine { get; set; }

        [DataMember]
        public int OptimizedSetup { get; set; }

        /// <summary>
        /// The serializer handles members that have an Order after all members without one. Members
        /// that share an Order, such as the four at 26, are sorted by name within that Order.
        /// </summary>
        [DataMember(Order = 2)]
        public int LineControlDownloadSettings { get; set; }

        /// <summary>
        /// The obsolete enum and SplitTableModeSetting_Int are separate auto-properties, so setting
        /// one leaves the other untouched; ToString logs neither of them.
        /// </summary>
        [DataMember(Order = 5)]
        [Obsolete]
        public SplitTableMode SplitTableModeSetting { get; set; }

        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        [DataMember(Order = 9)]
        public Dictionary<Component, ComponentMaxSetupCount> CompMaxSetupCounts { get; set; }

        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        [DataMember(Order = 16)]
        public int SplitTableModeSetting_Int { get; set; }

        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Unordered members are read before ordered ones, so on deserialization Setup is set first
        /// and Setup_Long, at Order 26, then overwrites it when present. If a message carries only
        /// Setup, its value remains in Setup_Long.
        /// </summary>
        [DataMember(Order = 26)]
        public long Setup_Long { get; set; }

        [DataMember(Order = 26)]
        public long Inventory_Long { get; set; }

        [DataMember(Order = 26)]
        public long Restriction_Long { get; set; }

		#endregion Properties

        #region Implementation: ToString

        /// <summary>
        /// Each step appends a "Name: value, " pair, so the result ends with a separator. Obsolete
        /// members are left out; Setup, Inventory and Restriction appear only through their long
        /// counterparts.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // If any formatting or Log call throws, the trace ends early; the empty catch swallows
            // the exception and the text appended so far is still returned.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Recipes: {0}, ", Recipes.Log());
                sb.AppendFormatSafe("Setup_Long: {0}, ", Setup_Long);
                sb.AppendFormatSafe("OptimizerID: {0}, ", OptimizerID);
                sb.AppendFormatSafe("OptDate: {0}, ", OptDate);
                sb.AppendFormatSafe("CompMaxSetupCounts: {0}, ", CompMaxSetupCounts.Log());
                sb.AppendFormatSafe("Inventory_Long: {0}, ", Inventory_Long);
                sb.AppendFormatSafe("Restriction_Long: {0}, ", Restriction_Long);
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("LineControlDownloadSettings: {0}, ", LineControlDownloadSettings);
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                sb.AppendFormatSafe("InitialLine: {0}, ", InitialLine);
                sb.AppendFormatSafe("OptimizedSetup: {0}, ", OptimizedSetup);
            }
            catch
            {

            }

            return sb.ToString();
        }

        #endregion
    }
}
