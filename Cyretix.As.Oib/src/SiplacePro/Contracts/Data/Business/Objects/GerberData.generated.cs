/*
 * Carries a list of Gerber files as a WCF data contract. It renders the object as one
 * comma-separated log line, with the base object's text first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GerberData", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GerberData : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [DataMember]
        public List<GerberFile> GerberFiles { get; set; }

        /// <summary>
        /// Builds the log text in a fixed order: base.ToString() first, then the file list through
        /// the Log() extension. Any exception stops the appending, and the text built so far is
        /// still returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("GerberFiles: {0}, ", GerberFiles.Log());
            }
            catch { }
            return log.ToString();
        }
    }
}
