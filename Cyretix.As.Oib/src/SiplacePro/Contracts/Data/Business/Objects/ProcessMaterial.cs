/*
 * Data contract for a process material that extends NamedObjectBase with a Color, comment maps in
 * three shapes, external links and supplier barcodes. Comments_CR and Comments_CR_Long share the
 * int outer key and differ only in the pair's first value, Int32 versus Int64. ToString lists
 * Color, Comments_CR_Long, ExternalLinks and SupplierBarcodes after the base text, and leaves out
 * Comments and Comments_CR.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Material to be processed by the machine.  Contains additional information relevant to production.
    /// </summary>
    [DataContract(Name = "ProcessMaterial", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessMaterial : NamedObjectBase
    {
        #region Color

        /// <summary>
        /// System.Drawing.Color is a struct, so this is never null; when nothing is assigned, it
        /// holds Color.Empty.
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        #endregion Color

        #region Comments_CR

        /// <summary>
        /// Its first pair value is Int32, so any value above 2147483647 can be held only in
        /// Comments_CR_Long.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<Int32, String>> Comments_CR { get; set; }

        #endregion Comments_CR

        #region Comments

        [DataMember]
        public Dictionary<int, String> Comments { get; set; }

        #endregion Comments

        #region ExternalLinks

        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        #endregion ExternalLinks

        #region Comments_CR_Long

        /// <summary>
        /// This member and SupplierBarcodes both use Order 26; the serializer breaks the tie by
        /// name, so Comments_CR_Long is written first.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<Int64, String>> Comments_CR_Long { get; set; }

        #endregion Comments_CR_Long

        #region SupplierBarcodes

        [DataMember(Order = 26)]
        public List<Barcode> SupplierBarcodes { get; set; }

        #endregion SupplierBarcodes

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Color: {0}, ", this.Color);
                stringBuilder.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                stringBuilder.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                stringBuilder.AppendFormatSafe("SupplierBarcodes: {0}, ", this.SupplierBarcodes.Log());
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion
    }
}
