/*
 * Holds the settings of a barcode fiducial as a data contract. These are sizes and tolerances
 * stored as doubles, type and output-format strings, a list of filter entries, and two nested
 * objects for conditions and vision-system data. Members without an Order are serialized first, in
 * alphabetical order, so BarcodeFilters comes first and Width ends that group. Conditions (Order
 * 24) follows, then VisionSystemBarcode (Order 26). ToString joins the base text and every member
 * into one comma-separated line for logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.Common.Utilities;


    #region FidShapeBarcode
    [DataContract(Name = "FidShapeBarcode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeBarcode : NonServerObjectBase
    {
            [DataMember]
            public System.Double Width
            {
                get;
                set;
            }

            [DataMember]
            public System.Double Length
            {
                get;
                set;
            }

            [DataMember]
            public System.Double SizeTolX
            {
                get;
                set;
            }

            [DataMember]
            public System.Double SizeTolY
            {
                get;
                set;
            }

            [DataMember]
            public System.Double ModuleSize
            {
                get;
                set;
            }

            [DataMember]
            public System.String Type
            {
                get;
                set;
            }

            /// <summary>
            /// Nothing here creates the list, so it is null until it is assigned or deserialized.
            /// </summary>
            [DataMember]
            public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter> BarcodeFilters
            {
                get;
                set;
            }

            [DataMember]
            public System.String OutputFormat
            {
                get;
                set;
            }

            [DataMember]
            public System.String Reserved
            {
                get;
                set;
            }

            /// <summary>
            /// When incoming data has no Conditions element, this stays null, because the member is
            /// not marked as required.
            /// </summary>
            [DataMember(Order = 24)]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition Conditions
            {
                get;
                set;
            }

            [DataMember(Order = 26)]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode VisionSystemBarcode
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Appends one "Name: value, " pair per member in declaration order. If any step throws,
        /// the empty catch discards the exception and returns the text built so far, so formatting
        /// errors do not leave ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Width: {0}, ", Width);
                result.AppendFormatSafe("Length: {0}, ", Length);
                result.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                result.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                result.AppendFormatSafe("ModuleSize: {0}, ", ModuleSize);
                result.AppendFormatSafe("Type: {0}, ", Type);
                // The list goes through the Log extension rather than its own ToString, which for
                // a List gives only the type name. If this call throws, OutputFormat and every
                // pair after it are left out.
                result.AppendFormatSafe("BarcodeFilters: {0}, ", BarcodeFilters.Log());
                result.AppendFormatSafe("OutputFormat: {0}, ", OutputFormat);
                result.AppendFormatSafe("Reserved: {0}, ", Reserved);
                result.AppendFormatSafe("Conditions: {0}, ", Conditions);
                result.AppendFormatSafe("VisionSystemBarcode: {0}, ", this.VisionSystemBarcode);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FidShapeBarcode
}
