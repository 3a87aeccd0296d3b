namespace Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Relation between two components on a board describing which component is to be run before which component</summary> 
    [DataContract(Namespace = ContractConstants.DataNamespace)]
    public class Precedence : NonServerObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets the first component which is to be placed first</summary>
        /// <value>The first component which is to be placed first</value>
        [DataMember]
        [System.Obsolete("Please use the new PredecessorComponentPlacement_Long property instead.")]
        public int PredecessorComponentPlacement
        {
            // The getter narrows the long with an unchecked cast. A value above int.MaxValue
            // wraps, so 2147483648 reads back as -2147483648. Old int clients therefore see a
            // wrong id once ids pass the int range.
            get
            {
                return (int)PredecessorComponentPlacement_Long;
            }

            // The setter widens the int into the long member, so old and new members share one
            // backing value. Whichever member the serializer writes last during deserialization
            // wins.
            set
            {
                PredecessorComponentPlacement_Long = value;
            }
        }

        /// <summary>Gets or sets the second component which is to be placed after the first one</summary>
        /// <value>The second component which is to be placed after the first one</value>
        [DataMember]
        [System.Obsolete("Please use the new SuccessorComponentPlacement_Long property instead.")]
        public int SuccessorComponentPlacement
        {
            // The same narrowing cast applies here: a long id of 4294967297 reads back as 1.
            get
            {
                return (int)SuccessorComponentPlacement_Long;
            }

            // The value is stored in the long member. There is no separate int field.
            set
            {
                SuccessorComponentPlacement_Long = value;
            }
        }

        /// <summary>Gets or sets the type of precedence (fixed or floating)</summary>
        /// <value>The type of precedence</value>
        [DataMember]
        public int PrecedenceType { get; set; }

        /// <summary>Gets or sets the PredecessorComponentPlacement server OID</summary>
        /// <value>The PredecessorComponentPlacement server OID</value>
        [DataMember]
        [System.Obsolete("Please use the new PredecessorComponentPlacement_ServerOID_Long property instead.")]
        public int PredecessorComponentPlacement_ServerOID
        {
            // This is a truncating cast from the long server OID. It is only lossless while the
            // OID fits in 32 bits.
            get
            {
                return (int)PredecessorComponentPlacement_ServerOID_Long;
            }

            // This writes through to the long OID, so setting either the int or the long member
            // changes the other.
            set
            {
                PredecessorComponentPlacement_ServerOID_Long = value;
            }
        }

        /// <summary>Gets or sets the SuccessorComponentPlacement server OID</summary>
        /// <value>The SuccessorComponentPlacement server OID</value>
        [DataMember]
        [System.Obsolete("Please use the new SuccessorComponentPlacement_ServerOID_Long property instead.")]
        public int SuccessorComponentPlacement_ServerOID
        {
            // The narrowing cast wraps OIDs beyond the int range.
            get
            {
                return (int)SuccessorComponentPlacement_ServerOID_Long;
            }

            // This keeps the obsolete int member and its _Long counterpart backed by the same
            // value.
            set
            {
                SuccessorComponentPlacement_ServerOID_Long = value;
            }
        }

        /// <summary>Gets or sets the first component which is to be placed first</summary>
        /// <value>The first component which is to be placed first</value>
        [DataMember(Order = 26)]
        public long PredecessorComponentPlacement_Long { get; set; }

        /// <summary>Gets or sets the second component which is to be placed after the first one</summary>
        /// <value>The second component which is to be placed after the first one</value>
        [DataMember(Order = 26)]
        public long SuccessorComponentPlacement_Long { get; set; }

        /// <summary>Gets or sets the PredecessorComponentPlacement server OID</summary>
        /// <value>The PredecessorComponentPlacement server OID</value>
        [DataMember(Order = 26)]
        public long PredecessorComponentPlacement_ServerOID_Long { get; set; }

        /// <summary>Gets or sets the SuccessorComponentPlacement server OID</summary>
        /// <value>The SuccessorComponentPlacement server OID</value>
        [DataMember(Order = 26)]
        public long SuccessorComponentPlacement_ServerOID_Long { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this precedence</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // Only the _Long members are logged. The obsolete int members are views of the same
            // values, so logging them would duplicate entries and could show truncated numbers.
            StringBuilder sb = new StringBuilder();

            // Any exception from formatting is swallowed to keep log calls from throwing.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The predecessor must be placed before the successor. This object does not check
                // that the two differ or that the relation is not reversed elsewhere.
                sb.AppendFormatSafe("PredecessorComponentPlacement_Long: {0}, ", PredecessorComponentPlacement_Long);
                sb.AppendFormatSafe("PredecessorComponentPlacement_ServerOID_Long: {0}, ", PredecessorComponentPlacement_ServerOID_Long);
                sb.AppendFormatSafe("SuccessorComponentPlacement_Long: {0}, ", SuccessorComponentPlacement_Long);
                sb.AppendFormatSafe("SuccessorComponentPlacement_ServerOID_Long: {0}, ", SuccessorComponentPlacement_ServerOID_Long);
                // PrecedenceType is a plain int. This type does not restrict which values are
                // valid.
                sb.AppendFormatSafe("PrecedenceType: {0}, ", PrecedenceType);
            }
            catch { }

            // The returned text is partial if an append failed.
            return sb.ToString();
        }

        #endregion
    }
}
