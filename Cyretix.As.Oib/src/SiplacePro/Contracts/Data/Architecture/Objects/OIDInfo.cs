using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// OID Info Class
    /// </summary>
    [DataContract(Namespace = ContractsConstants.SiplaceContractsDataNamespace)]
    public class OIDInfo
    {
        #region Properties
        /// <summary>
        /// The highest OID from oid generator
        /// </summary>
        [DataMember(IsRequired=false)]
        public long HighestOID { get; set; }

        /// <summary>
        /// Highest used Oid Int
        /// </summary>
        [DataMember(IsRequired = false)]
        public int MaxOidIntCount { get; set; }

        /// <summary>
        /// The next free resource id (0 means unknown, the client has to determine it)
        /// </summary>
        [DataMember]
        public int ResourceIdCount { get; set; }

        /// <summary>
        /// The resource manager sub object start id.
        /// </summary>
        [DataMember(Order=1)]
        public long ResourceManagerSubObjectStartId { get; set; }
        #endregion

        #region Methods implementation

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        public override String ToString()
        {
            // Built field by field so that a failure partway still returns what was already
            // appended.
            StringBuilder logMsg = new StringBuilder();
            try
            {
                logMsg.AppendFormatSafe(" HighestOID: '{0}',", this.HighestOID);
                logMsg.AppendFormatSafe(" MaxOidIntCount: '{0}',", this.MaxOidIntCount);
                // A ResourceIdCount of 0 is logged as 0; per the property doc it means unknown
                // rather than an empty range.
                logMsg.AppendFormatSafe(" ResourceIdCount: '{0}',", this.ResourceIdCount);
                logMsg.AppendFormatSafe(" ResourceManagerSubObjectStartId: '{0}',", this.ResourceManagerSubObjectStartId);
            }
            catch
            {
            }

            // Always returns a string, since the catch swallows every exception.
            return logMsg.ToString();
        }
        #endregion
    }
}
