/*
 * Serializable contract that extends ObjectBase with an association number and a server parent id.
 * The id is held both in a legacy int member and in a long member, and ToString chooses which of
 * the two to print.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    [DataContract(Name = "NonServerObjectBase",
        Namespace = "http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    public class NonServerObjectBase : ObjectBase
    {

        [DataMember]
        public int AssociationId_Int { get; set; }

        /// <summary>
        /// This is separate storage from ServerParentOID_Long, and nothing in this class copies a
        /// value between the two.
        /// </summary>
        [DataMember(Order = 22)]
        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        public int ServerParentOID { get; set; }

        [DataMember(Order = 26)]
        public long ServerParentOID_Long { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // A zero long id counts as unset and falls back to the int. For example,
                // ServerParentOID_Long 0 with ServerParentOID 12 prints 'ServerParentOID: 12',
                // while a long of 5 prints only the long.
                if (ServerParentOID_Long != 0)
                {
                    builder.AppendFormatSafe("ServerParentOID_Long: {0}, ", ServerParentOID_Long);
                }
                else
                {
                    builder.AppendFormatSafe("ServerParentOID: {0}, ", ServerParentOID);
                }
                builder.AppendFormatSafe("AssociationId_Int: {0}, ", AssociationId_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }

    }
}
