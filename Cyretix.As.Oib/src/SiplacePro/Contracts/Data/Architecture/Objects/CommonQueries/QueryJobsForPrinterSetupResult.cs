/*
 * Defines the result of the query for jobs that use a printer setup: the setup's identity plus a
 * list of rows, each naming one job, with both as data contracts that render themselves as log
 * text. Both classes are marked Obsolete, which flags every use of them at build time but does not
 * stop them from being serialized.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Represents one Row for the Result for the QueryJobsForPrinterSetup method
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryJobsForPrinterSetupResultRow
    {
        /// <summary>
        /// The identity of the Job using this printer setup.
        /// </summary>
        [DataMember]
        public Identity JobIdentity { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            // An empty catch swallows formatting errors, and the row then logs as an empty string.
            try
            {
                retVal.AppendFormatSafe("JobIdentity: '{0}',", JobIdentity);
            }
            catch{}

            return retVal.ToString();
        }

    }

    /// <summary>
    /// Represents the Result value of the QueryJobsForPrinterSetup method
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryJobsForPrinterSetupResult
    {
        /// <summary>
        /// The identity of the PrinterSetup
        /// </summary>
        [DataMember]
        public Identity PrinterSetupIdentity { get; set; }

        [DataMember]
        public List<QueryJobsForPrinterSetupResultRow> Rows { get; set; }

        /// <summary>
        /// Rows starts empty, while PrinterSetupIdentity stays null until it is set.
        /// </summary>
        public QueryJobsForPrinterSetupResult()
        {
            Rows = new List<QueryJobsForPrinterSetupResultRow>();
        }
        
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                // The setup identity is logged before the rows, so a failure on it leaves the text
                // empty because the catch skips the rest.
                retVal.AppendFormatSafe("PrinterSetupIdentity: '{0}',", PrinterSetupIdentity);
                retVal.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch{}

            return retVal.ToString();
        }
    }
}
