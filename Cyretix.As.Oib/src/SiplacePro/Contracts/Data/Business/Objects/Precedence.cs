namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// The precedence description.
    /// </summary>
    [DataContractAttribute(Name = "Precedence", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Precedence : NonServerObjectBase
    {
       /// <summary>
        /// Gets or sets the id of the preceded component placement.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new PredecessorComponentPlacement_Long property instead.")]
        public int PredecessorComponentPlacement
        {
            // The cast keeps only the low 32 bits in the default unchecked context; for example a
            // long id of 4294967297 reads back as 1, so ids beyond int range must be read through
            // the _Long property.
            get { return (int)this.PredecessorComponentPlacement_Long; }
            // Setting the int widens it into the long, so the long form always holds a value set
            // here exactly.
            set { this.PredecessorComponentPlacement_Long = value; }
        }

        /// <summary>
        /// Gets or sets the id of the succeeding component placement.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new SuccessorComponentPlacement_Long property instead.")]
        public int SuccessorComponentPlacement
        {
            get { return (int)this.SuccessorComponentPlacement_Long; }
            set { this.SuccessorComponentPlacement_Long = value; }
        }

        /// <summary>
        /// Gets or sets the type of the precedence.
        /// </summary>
        [DataMember]
        public int PrecedenceType { get; set; }

        /// <summary>
        /// Gets or sets the oid of the server object id of the preceded component placement.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new PredecessorComponentPlacement_ServerOID_Long property instead.")]
        public int PredecessorComponentPlacement_ServerOID
        {
            // Same truncation as above: a server OID above int.MaxValue reads back wrong through
            // this member.
            get { return (int)this.PredecessorComponentPlacement_ServerOID_Long; }
            set { this.PredecessorComponentPlacement_ServerOID_Long = value; } 
        }

        /// <summary>
        /// Gets or sets the oid of server object id of the succeeding component placement.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new SuccessorComponentPlacement_ServerOID_Long property instead.")]
        public int SuccessorComponentPlacement_ServerOID
        {
            get { return (int)this.SuccessorComponentPlacement_ServerOID_Long; }
            set { this.SuccessorComponentPlacement_ServerOID_Long = value; } 
        }

        /// <summary>
        /// Gets or sets the id of the preceded component placement.
        /// </summary>
        [DataMember(Order=26)]
        public long PredecessorComponentPlacement_Long { get; set; }

        /// <summary>
        /// Gets or sets the id of the succeeding component placement.
        /// </summary>
        [DataMember(Order=26)]
        public long SuccessorComponentPlacement_Long { get; set; }

        /// <summary>
        /// Gets or sets the oid of the server object id of the preceded component placement.
        /// </summary>
        [DataMember(Order=26)]
        public long PredecessorComponentPlacement_ServerOID_Long { get; set; }

        /// <summary>
        /// Gets or sets the oid of server object id of the succeeding component placement.
        /// </summary>
        [DataMember(Order=26)]
        public long SuccessorComponentPlacement_ServerOID_Long { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting errors are swallowed and partial text is returned.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // Only the long forms are logged, since the int forms can hold truncated values.
                ExtensionMethods.AppendFormatSafe(sb, "PredecessorComponentPlacement_Long: {0}, ", PredecessorComponentPlacement_Long);
                ExtensionMethods.AppendFormatSafe(sb, "PredecessorComponentPlacement_ServerOID_Long: {0}, ", PredecessorComponentPlacement_ServerOID_Long);
                ExtensionMethods.AppendFormatSafe(sb, "SuccessorComponentPlacement_Long: {0}, ", SuccessorComponentPlacement_Long);
                ExtensionMethods.AppendFormatSafe(sb, "SuccessorComponentPlacement_ServerOID_Long: {0}, ", SuccessorComponentPlacement_ServerOID_Long);
                ExtensionMethods.AppendFormatSafe(sb, "PrecedenceType: {0}, ", PrecedenceType);
            }
            catch { }
            return sb.ToString();
        }
    }
}
