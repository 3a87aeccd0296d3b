/*
 * Wraps a single StaticPrinterConveyorSystem as a data contract member. ToString appends the base
 * text and then the nested object's text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Serialized under this contract name and namespace, which both ends must share.
    /// </summary>
    [DataContractAttribute(Name = "PrinterConveyorSystem", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterConveyorSystem : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the static printer conveyor system.
        /// </summary>
        [DataMember]
        public StaticPrinterConveyorSystem StaticPrinterConveyorSystem { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            // Created before the try so that the return after the catch can use it.
            StringBuilder sb = new StringBuilder();
            // The empty catch swallows any exception and keeps the text appended so far.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // The nested object is passed as a format argument, so what appears comes from its
                // own string conversion.
                ExtensionMethods.AppendFormatSafe(sb, "StaticPrinterConveyorSystem: {0}, ", this.StaticPrinterConveyorSystem);
            }
            catch { }
            return sb.ToString();
        }
    }
}
