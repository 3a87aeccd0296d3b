using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Class to transfer a componentMaxSetupCount.
    /// </summary>
    [DataContract(Name = "ComponentMaxSetupCount", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ComponentMaxSetupCount : NonServerObjectBase
    {
        /// <summary>
        /// MaxSetupCount
        /// </summary>
        [DataMember]
        public int MaxSetupCount
        { get; set; }
        /// <summary>
        /// Ignore
        /// </summary>
        [DataMember]
        public bool Ignore
        { get; set; }
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The record is flattened into one "Name: value, " line, the same way as the other
            // records here.
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // Formatting errors are swallowed, so logging a partly built object gives partial text
            // and no exception.
            try
            {
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("MaxSetupCount: {0}, ", this.MaxSetupCount);
                s.AppendFormatSafe("Ignore: {0}, ", this.Ignore);
            }
            catch { }

            // Ends with ", ", like the other records.
            return s.ToString();
        }
    }
}
