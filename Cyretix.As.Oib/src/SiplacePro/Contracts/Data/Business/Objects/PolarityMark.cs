namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// The polarity mark info.
    /// </summary>
    [DataContractAttribute(Name = "PolarityMark", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PolarityMark : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the enumeration value for the polarity mark position i.e. Side.
        /// </summary>
        [DataMember]
        [Obsolete]
        public PolarityMarkSide PolarityMarkSide { get; set; }

        /// <summary>
        /// Gets or sets the enumeration value for the polarity mark type.
        /// </summary>
        [DataMember]
        [Obsolete]
        public PolarityMarkType PolarityMarkType { get; set; }

        /// <summary>
        /// Gets or sets the enumeration value for the polarity mark position i.e. Side.
        /// </summary>
        [DataMember(Order = 16)]
        public int PolarityMarkSide_Int { get; set; }

        /// <summary>
        /// Gets or sets the enumeration value for the polarity mark type.
        /// </summary>
        [DataMember(Order = 16)]
        public int PolarityMarkType_Int { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Only the int forms are logged; the obsolete enum members do not appear in this text.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                ExtensionMethods.AppendFormatSafe(sb, "PolarityMarkSide_Int: {0}, ", PolarityMarkSide_Int);
                ExtensionMethods.AppendFormatSafe(sb, "PolarityMarkType_Int: {0}, ", PolarityMarkType_Int);
            }
            catch { }
            return sb.ToString();
        }
    }
}
