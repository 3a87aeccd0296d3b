namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{  
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;


    /// <summary>
    /// ClusterJob class. A Cluster is a collection of one or more 
    /// Board Variants joined for the Merge Mounting processes. 
    ///
    /// <para>For more information about the Cluster Job feature and the Board 
    /// Types and Configuration, see the Standard Machine A 
    /// documentation</para>
    /// </summary>
    [DataContract(Name = "ClusterJob",
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ClusterJob : NamedObjectBase
    {
		/// <summary>
		/// Initial line in which the board will be placed. The machine will pass the 
		/// board to a different line if the component verification fails at the initial line.
		/// </summary>
		[DataMember]
		public int InitialLine { get; set; }

        /// <summary>
        /// Reference under which the job setup is stored.
        /// </summary>
        [Obsolete("Please use the new SetupRef_Long property instead.")]
        [DataMember]
        public int SetupRef
        {
            // The int getter truncates the long store, so a reference above int.MaxValue comes
            // back wrapped; e.g. 4294967297 reads as 1. Setting widens without loss, so old
            // clients round-trip only values that fit in 32 bits.
            get { return (int)this.SetupRef_Long; }
            // This property keeps no field of its own; writing it overwrites SetupRef_Long, and
            // both are serialized, so whichever the deserializer sets last wins.
            set { this.SetupRef_Long = value; }
        }
        /// <summary>
        /// The individual Job Variants joined together to create the
        /// Cluster Job.
        /// </summary>
        [DataMember]
        public List<Job> Jobs { get; set; }

        /// <summary>
        /// Order 10 places this member after the unordered ones on the wire; changing an Order
        /// value changes the element sequence that existing peers expect.
        /// </summary>
        [Obsolete("Please use the new Jobs_CR property instead.")]
        [DataMember(Order = 10)]
        public List<KeyValuePair<int, Job>> Jobs_CR { get; set; }
        
            /// <summary>
        /// Dictionary where the key is a struct name string and the value is the matching XML object.
        /// Every object will be serialized as an XML string and stored in this dictionary; removing the need to create 
        /// individual parameters for ClusterJob. In this way, more ClusterJob variables can be stored that are verbatim
        /// in the XML file that supports the Cluster Job feature.
        /// </summary>
        [DataMember]
        public Dictionary<string, StreamWrapper> XMLClusterParams { get; set; }

        /// <summary>
        /// The Optimizer Id.
        /// </summary>
        [DataMember]
        public string OptimizerId { get; set; }

        /// <summary>
        /// Extra data necessary for when a cluster is loaded from a file as opposed to loading
        /// by specifying the job.
        /// </summary>
        [DataMember]
        public StreamWrapper XMLClusterKeyData { get; set; }

        /// <summary>
        /// The Cluster Recipes, including the key variable "Recipe Short Name". 
        /// ClusterRecipes assigns a job name and any job comments to a Recipe Short Name to 
        /// be shown on the output.
        /// </summary>
        [DataMember]
        public Dictionary<string, ClusterRecipe> ClusterRecipes { get; set; }
                
        /// <summary>
        /// The aggregated list of all recipes used in individual clusters. 
        /// <para>NOTE: ClusterRecipe objects without a Board name are dummy objects, and can't be included 
        /// in the final results.</para>
        /// </summary>
        [DataMember]
        public List<ClusterRecipe> RecipesInAllClusters { get; set; }

        /// <summary>
        /// Dictionary of recipe names to ClusterRecipes that must be mounted together on a board.
        /// The dictionary key is the Recipe Short Name belonging to the Recipe Variant that 
        /// must be mounted first.
        /// </summary>
        [DataMember]
        public Dictionary<string, ClusterRecipeList> RecipesInclusive { get; set; }

        /// <summary>
        /// Dictionary of recipe names to ClusterRecipes that must not be mounted together on a board.
        /// The dictionary key is the "Recipe Short Name" belonging to the Recipe Variant that 
        /// must be mounted first.
        /// </summary>
        [DataMember]
        public Dictionary<string, ClusterRecipeList> RecipesExclusive { get; set; }

        /// <summary>
        /// Job Folder value
        /// </summary>
        [Obsolete("Please use the new JobFolder_Long property instead.")]
        [DataMember]
        public int JobFolder
        {
            // Same narrowing cast as SetupRef: values beyond the int range wrap rather than throw,
            // because the conversion runs in an unchecked context by default.
            get { return (int)this.JobFolder_Long; }
            // JobFolder and JobFolder_Long share one store, so the two serialized members must
            // agree or the one read last overrides the other.
            set { this.JobFolder_Long = value; }
        }

        /// <summary>
        /// - RecipeFolder_Long value
        /// </summary> 
        [Obsolete("Please use the new RecipeFolder_Long property instead.")]
        [DataMember]
        public int RecipeFolder
        {
            // Narrowing view of RecipeFolder_Long; only values that fit in an int read back
            // unchanged.
            get { return (int)this.RecipeFolder_Long; }
            set { this.RecipeFolder_Long = value; }
        }

        /// <summary>
        /// - SetupFolder_Long value
        /// </summary>
        [Obsolete("Please use the new SetupFolder_Long property instead.")]
        [DataMember]
        public int SetupFolder
        {
            // Narrowing view of SetupFolder_Long; only values that fit in an int read back
            // unchanged.
            get { return (int)this.SetupFolder_Long; }
            set { this.SetupFolder_Long = value; }
        }

        /// <summary>
        /// - TableFolder_Long value
        /// </summary>
        [Obsolete("Please use the new TableFolder_Long property instead.")]
        [DataMember]
        public int TableFolder
        {
            // Narrowing view of TableFolder_Long; only values that fit in an int read back
            // unchanged.
            get { return (int)this.TableFolder_Long; }
            set { this.TableFolder_Long = value; }
        }

        /// <summary>
        /// - Inventory_Long value
        /// </summary> 
        [Obsolete("Please use the new Inventory_Long property instead.")]
        [DataMember]
        public int Inventory
        {
            // Narrowing view of Inventory_Long; only values that fit in an int read back
            // unchanged.
            get { return (int)this.Inventory_Long; }
            set { this.Inventory_Long = value; }
        }

        /// <summary>
        /// Restriction_Long value
        /// </summary>
        [Obsolete("Please use the new Restriction_Long property instead.")]
        [DataMember]
        public int Restriction
        {
            // Narrowing view of Restriction_Long; only values that fit in an int read back
            // unchanged.
            get { return (int)this.Restriction_Long; }
            set { this.Restriction_Long = value; }
        }

        /// <summary>
        /// Returns a Dictionary of Job Variant Comment names and their respective values
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }

        /// <summary>
        /// Comment Manager to be used for this Cluster
        /// </summary>
		[DataMember(Order=8)]
        [Obsolete("Please use the new Comments_CR property instead.")]
		public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Get and sets the Option that determines how show the single 
        /// tables of all Job variants within a cluster job
        /// </summary>
        [DataMember(Order = 7)]
        [Obsolete]
        public SplitTableMode SplitTableModeSetting { get; set; }

        /// <summary>
        /// \since 5.4.0.1
        /// Maximum allowed component setup count
        /// </summary>
        [DataMember(Order = 9)]
        public Dictionary<Component, ComponentMaxSetupCount> CompMaxSetupCounts { get; set; }

        /// <summary>
        /// Returns a list containing all external links
        /// </summary>
		[DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Get and sets the Option that determines how show the single 
        /// tables of all Job variants within a cluster job
        /// </summary>
		[DataMember(Order = 16)]
        public int SplitTableModeSetting_Int { get; set; }

        /// <summary>
        /// Comment Manager to be used for this Cluster
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Job Folder value
        /// </summary>
        [DataMember(Order = 26)]
        public long JobFolder_Long { get; set; }

        /// <summary>
        /// - RecipeFolder_Long value
        /// </summary> 
        [DataMember(Order = 26)]
        public long RecipeFolder_Long { get; set; }

        /// <summary>
        /// - SetupFolder_Long value
        /// </summary>
        [DataMember(Order = 26)]
        public long SetupFolder_Long { get; set; }

        /// <summary>
        /// - TableFolder_Long value
        /// </summary>
        [DataMember(Order = 26)]
        public long TableFolder_Long { get; set; }

        /// <summary>
        /// - Inventory_Long value
        /// </summary> 
        [DataMember(Order = 26)]
        public long Inventory_Long { get; set; }

        /// <summary>
        /// Restriction_Long value
        /// </summary>
        [DataMember(Order = 26)]
        public long Restriction_Long { get; set; }

        /// <summary>
        /// Reference under which the job setup is stored.
        /// </summary>
        [DataMember(Order = 26)]
        public long SetupRef_Long { get; set; }

        /// <summary>
        /// The individual Job Variants joined together to create the
        /// Cluster Job.
        /// </summary>
        [DataMember(Order = 26)]
        public List<KeyValuePair<long, Job>> Jobs_CR_Long { get; set; }

        /// <summary>
        /// Builds a single text line of the current members, the long variants rather than the
        /// obsolete int ones. Any exception is swallowed, so the method never throws and may return
        /// a partial line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // A throwing Log or format call ends the whole line at that point, and everything
            // after it is dropped; keep cheap, stable fields early if order matters for reading
            // logs.
            try
            {
                // Base fields come first so every object's line starts the same way.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("SetupRef_Long: {0}, ", this.SetupRef_Long);
                // Collections go through Log rather than being printed directly, so the line shows
                // their contents instead of the type name.
                builder.AppendFormatSafe("Jobs: {0}, ", this.Jobs.Log());
                builder.AppendFormatSafe("CompMaxSetupCounts: {0}, ", this.CompMaxSetupCounts.Log());
                builder.AppendFormatSafe("XMLClusterParams: {0}, ", this.XMLClusterParams.Log());
                builder.AppendFormatSafe("OptimizerId: {0}, ", this.OptimizerId);
                // Printed without Log, so this shows whatever the wrapper's own ToString returns.
                builder.AppendFormatSafe("XMLClusterKeyData: {0}, ", this.XMLClusterKeyData);
                builder.AppendFormatSafe("ClusterRecipes: {0}, ", this.ClusterRecipes.Log());
                builder.AppendFormatSafe("RecipesInAllClusters: {0}, ", this.RecipesInAllClusters.Log());
                builder.AppendFormatSafe("RecipesInclusive: {0}, ", this.RecipesInclusive.Log());
                builder.AppendFormatSafe("RecipesExclusive: {0}, ", this.RecipesExclusive.Log());
                builder.AppendFormatSafe("JobFolder_Long: {0}, ", this.JobFolder_Long);
                builder.AppendFormatSafe("RecipeFolder_Long: {0}, ", this.RecipeFolder_Long);
                builder.AppendFormatSafe("SetupFolder_Long: {0}, ", this.SetupFolder_Long);
                builder.AppendFormatSafe("TableFolder_Long: {0}, ", this.TableFolder_Long);
                builder.AppendFormatSafe("Inventory_Long: {0}, ", this.Inventory_Long);
                builder.AppendFormatSafe("Restriction_Long: {0}, ", this.Restriction_Long);
                builder.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                builder.AppendFormatSafe("SplitTableModeSetting_Int: {0}, ", this.SplitTableModeSetting_Int);
                builder.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                builder.AppendFormatSafe("InitialLine: {0}, ", this.InitialLine);
            }
            catch {}

            // Each entry ends in ", ", so the text always carries a trailing separator, and it is
            // empty if the first append fails.
            return builder.ToString();
        }
    }
}
