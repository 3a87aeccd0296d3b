using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Query boards for vacuum tool type result row.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryBoardsForVacuumToolTypeResultRow
    {
        /// <summary>
        /// Gets or sets the board identity.
        /// </summary>
        /// <value>The board identity.</value>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        /// <summary>
        /// Gets or sets the tool type identity.
        /// </summary>
        /// <value>The tool type identity.</value>
        [DataMember]
        public Identity VacuumToolTypeIdentity { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Either identity may be null; both lines still run, and a null shows as an empty
                // value inside the quotes.
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                sb.AppendFormatSafe("VacuumToolTypeIdentity: '{0}',", VacuumToolTypeIdentity);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
