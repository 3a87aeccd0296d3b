namespace Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;
    using Types;

    /// <summary>Represents a polarity mark for a board</summary>
    [DataContract(Namespace = ContractConstants.DataNamespace)]
    public class PolarityMark : NonServerObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets the 2D orientation of polarity mark</summary>
        /// <value>The 2D orientation of polarity mark</value>
        [DataMember]
        [System.Obsolete]
        public PolarityMarkSide PolarityMarkSide { get; set; }

        /// <summary>Gets or sets the type of polarity mark</summary>
        /// <value>The type of polarity mark</value>
        [DataMember]
        [System.Obsolete]
        public PolarityMarkType PolarityMarkType { get; set; }

        /// <summary>Gets or sets the 2D orientation of polarity mark</summary>
        /// <value>The 2D orientation of polarity mark</value>
        [DataMember(Order = 16)]
        public int PolarityMarkSide_Int { get; set; }

        /// <summary>Gets or sets the type of polarity mark</summary>
        /// <value>The type of polarity mark</value>
        [DataMember(Order = 16)]
        public int PolarityMarkType_Int { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this polarity mark</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // Only the integer members are logged. The obsolete enum members stay out of the text,
            // although they are still serialized.
            StringBuilder sb = new StringBuilder();

            // Any exception while formatting is swallowed, so the caller gets whatever text was
            // built before the failure.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // This integer sits next to the obsolete PolarityMarkSide enum member. Both are
                // serialized independently, and nothing here keeps them in sync, so a client may
                // send either one.
                sb.AppendFormatSafe("PolarityMarkSide_Int: {0}, ", PolarityMarkSide_Int);
                // This integer carries the same information as the obsolete PolarityMarkType
                // member. Both share DataMember order 16 with the side value, so within that order
                // group the serializer sorts them alphabetically.
                sb.AppendFormatSafe("PolarityMarkType_Int: {0}, ", PolarityMarkType_Int);
            }
            catch { }

            // When formatting fails partway, the partial text is returned.
            return sb.ToString();
        }

        #endregion
    }
}
