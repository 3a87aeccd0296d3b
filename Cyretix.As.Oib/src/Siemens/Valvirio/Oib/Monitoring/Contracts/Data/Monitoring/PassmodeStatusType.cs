using System;
using System.Runtime.Serialization;
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
    /// <summary>
    /// The defined status information of the passmode
    /// </summary>
    [DataContract]
    [Obsolete]
    public enum PassmodeStatusType        
    {
        /// <summary>
        /// The undefined passmode status
        /// </summary>
        [EnumMember]
        Undefined           = 1,

        /// <summary>
        /// The not bypassed
        /// </summary>
        [EnumMember]
        NotBypassed         = 2,

        /// <summary>
        /// The bypassed by recipe
        /// </summary>
        [EnumMember]
        BypassedByRecipe    = 3,

        /// <summary>
        /// The bypassed by station
        /// </summary>
        [EnumMember]
        BypassedByStation   = 4,
    }
}
