/*
 * Describes an access privilege as a data contract: a type name, a type code held both as the
 * obsolete PrivilegeType enum and as the int Type_Int, and per-UserGroup security maps in three
 * shapes. ToString shows only TypeName, Type_Int and Security_CR_Long after the base text, so
 * Security, Security_CR and Type never appear in it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Access protection for all functions.
    /// </summary>
    [DataContract(Name = "Privilege", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Privilege : NonServerObjectBase
    {
        #region TypeName

        [DataMember]
        public String TypeName { get; set; }

        #endregion TypeName

        #region Type

        /// <summary>
        /// Still a DataMember, so it is serialized. It is an auto-property separate from Type_Int,
        /// so setting one does not change the other.
        /// </summary>
        [DataMember]
        [Obsolete]
        public PrivilegeType Type { get; set; }

        #endregion Type

        #region Security

        [DataMember(Order = 10)]
        public Dictionary<UserGroup, int> Security { get; set; }

        #endregion Security

        #region Security_CR

        /// <summary>
        /// Each UserGroup maps to a pair of ints. Security_CR_Long has the same shape with an Int64
        /// first value, so a first value above 2147483647 fits only there.
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Security_CR_Long property instead.")]
        public Dictionary<UserGroup, KeyValuePair<int, int>> Security_CR { get; set; }

        #endregion Security_CR

        #region Type_Int

        [DataMember(Order = 16)]
        public int Type_Int { get; set; }

        #endregion Type_Int

        #region Security_CR_Long

        /// <summary>
        /// Written last on the wire, after the members ordered Security_CR (8), Security (10) and
        /// Type_Int (16).
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<UserGroup, KeyValuePair<Int64, int>> Security_CR_Long { get; set; }

        #endregion Security_CR_Long

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("TypeName: {0}, ", this.TypeName);
                stringBuilder.AppendFormatSafe("Type_Int: {0}, ", this.Type_Int);
                stringBuilder.AppendFormatSafe("Security_CR_Long: {0}, ", this.Security_CR_Long.Log());
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion
    }
}
