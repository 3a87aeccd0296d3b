/*
 * Describes board clamping through an Apc object, an Ots object and a board protrusion distance.
 * ToString writes these after the base text and swallows errors.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterClamping", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterClamping : NonServerObjectBase
    {
        #region public Members
        [DataMember]
        public Apc Apc { get; set; }
        /// <summary>
        /// Writing the type fully qualified binds it to the Ots in this namespace, even if another
        /// type named Ots becomes visible through the using directives.
        /// </summary>
        [DataMember]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots Ots { get; set; } 
        [DataMember]
        public double BoardProtrusion { get; set; }
        #endregion

        #region public override methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        override public string ToString()
        {
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                // Apc and Ots are passed to the formatter unchanged, and either may be null.
                message.AppendFormatSafe("Apc: {0}, ", this.Apc);
                message.AppendFormatSafe("Ots: {0}, ", this.Ots);
                message.AppendFormatSafe("BoardProtrusion: {0}, ", BoardProtrusion);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
