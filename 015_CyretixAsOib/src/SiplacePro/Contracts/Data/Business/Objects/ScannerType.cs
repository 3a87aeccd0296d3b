namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a the specification of a scanner.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "ScannerType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ScannerType : StaticObjectBase
    {
        /// <summary>Defines whether verification data is required.</summary>
        [DataMember]
        public bool VerificationDataRequired { get; set; }

        /// <summary>Defines the maximum number of barcodes per components.</summary>
        [DataMember]
        public int MaxBarcodesPerComponents { get; set; }

        /// <summary>Defines the maximum barcode length.</summary>
        [DataMember]
        public int MaxBarcodesLength { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The three specification values are logged as received, with no range check.
                builder.AppendFormatSafe("VerificationDataRequired: {0}, ", VerificationDataRequired);
                builder.AppendFormatSafe("MaxBarcodesPerComponents: {0}, ", MaxBarcodesPerComponents);
                builder.AppendFormatSafe("MaxBarcodesLength: {0}, ", MaxBarcodesLength);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
