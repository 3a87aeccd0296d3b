using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the product information of a printer's current product
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ProductInfo
    {
        /// <summary>
        /// Represents the product id
        /// </summary>
        [DataMember]
        public string ProductId
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the product name
        /// </summary>
        [DataMember]
        public string ProductName
        {
            get;
            set;
        }
        /// <summary>
        /// Represents last time the produtinfo was modified
        /// </summary>
        [DataMember]
        public DateTime DateModified
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the conveyor lane the currenlty selected product is stamped
        /// </summary>
        [DataMember]
        public int ConveyorLane
        {
            get;
            set;
        }
        /// <summary>
        /// overridden ToString() method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            // Builds the log text for the product. Any exception is swallowed.
            System.Text.StringBuilder results = new System.Text.StringBuilder();
            try
            {
                // ProductId and ProductName may be null. They are passed to the formatter
                // unchecked.
                results.AppendFormatSafe("ProductId: '{0}', ", this.ProductId);
                results.AppendFormatSafe(", ProductName: '{0}', ", this.ProductName);
                // DateModified is formatted with the current culture's default format. An unset
                // value shows DateTime.MinValue.
                results.AppendFormatSafe(", DateModified: '{0}', ", this.DateModified);
                // ConveyorLane is an int, so an unset value is logged as 0.
                results.AppendFormatSafe(", ConveyorLane: '{0}', ", this.ConveyorLane);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
