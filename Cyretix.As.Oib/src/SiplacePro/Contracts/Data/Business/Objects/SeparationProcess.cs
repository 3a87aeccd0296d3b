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
    /// Defines a process used to separate the boards.
    /// </summary>
    [DataContract(Name = "SeparationProcess", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class SeparationProcess : NamedObjectBase
    {
        /// <summary>
        /// Last updated DORA version.
        /// </summary>
        [DataMember]
        public string LastUpdateInDoraVersion { get; set; }

        /// <summary>Defines the speed used during the separation.</summary>
        [DataMember]
        public double Speed { get; set; }

        /// <summary>Defines the segment given as the entry point for the separation routine.</summary>
        [DataMember]
        public double Distance { get; set; }

        /// <summary>Defines an initial delay used to excite the PCB.</summary>
        [DataMember]
        public double Delay { get; set; }

        /// <summary>Defines how many times to re-excite the PCB.</summary>
        [DataMember]
        public int StepCount { get; set; }

        /// <summary>Defines the delay used while re-exciting the PCB.</summary>
        [DataMember]
        public double StepDelay { get; set; }

        /// <summary>Represents the type of separation process as enumerated by <see cref="SeparationType"/>.</summary>
        [DataMember]
        public int SeparationType_Int { get; set; }

        /// <summary>Gets or sets optional comments defining the Comments . Key = Comment-Set identifier, Value = Comment</summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>Gets or sets the external links.</summary>
        /// <value>The external links.</value>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, so a null or failing member
            // leaves the text cut short.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The version string may be null. It is passed through as received.
                builder.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                builder.AppendFormatSafe("Speed: {0}, ", Speed);
                builder.AppendFormatSafe("Distance: {0}, ", Distance);
                builder.AppendFormatSafe("Delay: {0}, ", Delay);
                // StepCount is the number of re-excitations and StepDelay is the delay used for
                // each one. They are logged next to each other so they read as a pair.
                builder.AppendFormatSafe("StepCount: {0}, ", StepCount);
                builder.AppendFormatSafe("StepDelay: {0}, ", StepDelay);
                builder.AppendFormatSafe("SeparationType_Int: {0}, ", SeparationType_Int);
                // The label reads "Comments_Long" for the Comments_CR_Long dictionary. Each entry
                // maps a comment-set identifier to a pair of a long key and the comment text.
                builder.AppendFormatSafe("Comments_Long: {0}, ", Comments_CR_Long.Log());
                // ExternalLinks may be null or empty after deserialization, and how it renders
                // depends on Log().
                builder.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
