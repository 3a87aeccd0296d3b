using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetPrinterTooling 
    /// </summary>
    [DataContract(Name = "ParameterSetPrinterTooling", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetPrinterTooling : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// The Clamping Type Parameter sets how to clamp on which sides.
        /// </summary>
        [DataMember]
        public PrinterClamping Clamping { get; set; }

        /// <summary>
        /// The Board Support Parameter sets the PCBs supported via pins or not supported at all.
        /// </summary>
        [DataMember]
        public PrinterBoardSupport Support { get; set; }

        /// <summary>
        /// If your machine is equipped with barcode readers, this parameter lets you select whether you want the 
        /// barcodes to be recorded or not. If you do not select "recording" here, nothing will be added to the data 
        /// base, regardless of the corresponding settings in the OIB file. The front reader/rear reader parameters 
        /// only take effect if the machine is equipped with corresponding readers. Otherwise the options are not 
        /// offered. The "Record" parameters only take effect if barcode has been recorded.
        /// </summary>
        [DataMember]
        public PrinterBarcodePlacement FrontClampCameraBarcodeReading { get; set; }

        /// <summary>
        /// If your machine is equipped with barcode readers, this parameter lets you select whether you want the 
        /// barcodes to be recorded or not. If you do not select "recording" here, nothing will be added to the data 
        /// base, regardless of the corresponding settings in the OIB file. The front reader/rear reader parameters 
        /// only take effect if the machine is equipped with corresponding readers. Otherwise the options are not 
        /// offered. The "Record" parameters only take effect if barcode has been recorded.
        /// </summary>
        [DataMember]
        public PrinterBarcodePlacement RearClampCameraBarcodeReading { get; set; }

        #endregion

        /// <summary>
        /// Logs the clamping, support and barcode settings after the base text. The enum-typed
        /// properties format through their own ToString, so a defined member prints by name and an
        /// undefined numeric value prints as a number. Exceptions are swallowed and the partial
        /// text is returned.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Clamping: {0}, ", Clamping);
                stringBuilder.AppendFormatSafe("Support: {0}, ", Support);
                stringBuilder.AppendFormatSafe("FrontClampCameraBarcodeReading: {0}, ", FrontClampCameraBarcodeReading);
                stringBuilder.AppendFormatSafe("RearClampCameraBarcodeReading: {0}, ", RearClampCameraBarcodeReading);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
