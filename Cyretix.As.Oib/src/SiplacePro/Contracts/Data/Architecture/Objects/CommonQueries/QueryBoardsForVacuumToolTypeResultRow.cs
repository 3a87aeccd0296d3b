/*
 * One row of the vacuum tool type result, pairing a board identity with a vacuum tool type
 * identity, as a data contract that renders both as text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForVacuumToolTypeResultRow
    {
        /// <summary>
        /// Gets or sets the BoardIdentifier.
        /// </summary>
        /// <value>The BoardIdentifier.</value>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// Gets or sets the VacuumToolTypeIdentity.
        /// </summary>
        /// <value>The VacuumToolTypeIdentity</value>
        [DataMember]
        public Identity VacuumToolTypeIdentity { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // Board is appended before tool type, so a failure on the board leaves the text empty,
            // because the catch skips the remaining append.
            try
            {
                retVal.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                retVal.AppendFormatSafe("VacuumToolTypeIdentity: '{0}',", VacuumToolTypeIdentity);
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
