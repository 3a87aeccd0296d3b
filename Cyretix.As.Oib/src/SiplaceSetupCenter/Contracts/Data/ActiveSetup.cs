/*
 * Names the active setup through three string paths, for station, setup and line, as a data
 * contract. The parameterless constructor starts all three paths as empty strings. The
 * three-argument constructor copies only the arguments that are not null.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    using Cyretix.As.Oib.Common.Utilities;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ActiveSetup
    {
        public ActiveSetup()
        {
            this.StationPath = string.Empty;
            this.SetupPath = string.Empty;
            this.LinePath = string.Empty;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so a null argument leaves that property
        /// null rather than empty. For example, ActiveSetup(null, "S", "L") has StationPath null.
        /// </summary>
        public ActiveSetup(string stationPath, string setupPath, string linePath)
        {
            if (stationPath != null)
            {
                this.StationPath = stationPath;
            }
            if (setupPath != null)
            {
                this.SetupPath = setupPath;
            }
            if (linePath != null)
            {
                this.LinePath = linePath;
            }
        }

        /// <summary>
        /// An exception from any append is swallowed, and the text built up to that point is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("StationPath: '{0}', ", new object[] { this.StationPath });
                builder.AppendFormatSafe(", SetupPath: '{0}', ", new object[] { this.SetupPath });
                builder.AppendFormatSafe(", LinePath: '{0}', ", new object[] { this.LinePath });
            }
            catch
            {
            }
            return builder.ToString();
        }

        [DataMember]
        public string StationPath { get; set; }

        [DataMember]
        public string SetupPath { get; set; }

        [DataMember]
        public string LinePath { get; set; }
    }
}
