/*
 * A data contract that adds two integer links, an association id and a server parent OID, to
 * ObjectBase, and prints both after the base text.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    [DataContract (Name = "NonServerObjectBase", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    public class NonServerObjectBase : ObjectBase
    {
        #region Properties

        /// <summary>
        /// Contains the Oid of the association
        /// </summary>
        [DataMemberAttribute()]
        public int AssociationId_Int { get; set; }

        /// <summary>
        /// AssociationId_Int has no Order, so it is written before ServerParentOID on the wire.
        /// Inherited ObjectBase members come before both.
        /// </summary>
        [DataMemberAttribute(Order = 22)]
        public int ServerParentOID { get; set; }

        #endregion

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                // The printed order, ServerParentOID before AssociationId_Int, is the reverse of
                // the wire order.
                stringBuilder.AppendFormatSafe("ServerParentOID: {0}, ", ServerParentOID);
                stringBuilder.AppendFormatSafe("AssociationId_Int: {0}, ", AssociationId_Int);
            }
            catch
            {
                // ignored
            }
            return stringBuilder.ToString();
        }
    }
}
