/*
 * Data contract for a process attribute: a free-text Tag and an attribute type held both as the
 * obsolete ProcessAttributeType enum and as the int AttributeType_Int. Both forms are independent
 * auto-properties, so setting one does not change the other. ToString reports only the base text
 * and AttributeType_Int.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Describes attributes which can be fed to the machine.
    /// </summary>
    [DataContract(Name = "ProcessAttribute", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessAttribute : NonServerObjectBase
    {
        #region AttributeType

        /// <summary>
        /// This member and Tag have no Order, so they serialize first; AttributeType_Int follows at
        /// Order 16.
        /// </summary>
        [DataMember]
        [Obsolete]
        public ProcessAttributeType AttributeType { get; set; }

        #endregion AttributeType

        #region Tag

        [DataMember]
        public String Tag { get; set; }

        #endregion Tag

        #region AttributeType_Int

        [DataMember(Order = 16)]
        public int AttributeType_Int { get; set; }

        #endregion AttributeType_Int

        #region ToString

        /// <summary>
        /// Tag is left out, so two attributes that differ only in Tag produce the same text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("AttributeType_Int: {0}, ", this.AttributeType_Int);
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion
    }
}
