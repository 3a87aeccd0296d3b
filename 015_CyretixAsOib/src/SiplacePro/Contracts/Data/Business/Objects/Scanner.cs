namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a scanner.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "Scanner", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Scanner : NonServerObjectBase
    {
        /// <summary>The scanner type.</summary>
        /// <remarks>This is obsolete please use the new Type_Long property instead.</remarks>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public int Type
        {
            // The int and long properties share one store, Type_Long.
            get
            {
                // The long value is narrowed with an unchecked cast, so values outside the int
                // range wrap. For example, 4294967297 reads back as 1.
                return (int)Type_Long;
            }

            set
            {
                // Widening from int to long never loses data.
                Type_Long = value;
            }
        }

        /// <summary>Defines the sub identifier of the scanner type.</summary>
        [DataMember]
        public int SubID { get; set; }

        /// <summary>The scanner type.</summary>
        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The label says "Type", but the value is Type_Long, the one store that both
                // properties share.
                builder.AppendFormatSafe("Type: {0}, ", Type_Long);
                builder.AppendFormatSafe("SubID: {0}, ", SubID);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
