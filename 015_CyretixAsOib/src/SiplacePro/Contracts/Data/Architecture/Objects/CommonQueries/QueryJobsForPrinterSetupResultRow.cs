using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    ///  Query Jobs Query For Printer Setup Result Row.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]   
    public class QueryJobsForPrinterSetupResultRow
    {
        /// <summary>
        /// Gets or sets the job identity.
        /// </summary>
        /// <value>The job identity.</value>
        [DataMember]
        public Identity JobIdentity { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            // The type is marked Obsolete; the attribute text states that PrinterSetup is no
            // longer supported from SIPLACE Pro 18.0 on, and it is kept here for the wire
            // contract.
            StringBuilder sb = new StringBuilder();
            
            try
            {
                // A null JobIdentity still prints, as an empty value inside the quotes.
                sb.AppendFormatSafe("JobIdentity: '{0}',", JobIdentity);
               
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
