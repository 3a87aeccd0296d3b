using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// The core material record that most reports share. It holds other PackagingUnit instances
	/// through SplicedPackagingUnit and BatchPackagingUnit. Code that walks or copies a unit deeply
	/// must allow for these nested units and must not assume a fixed depth. Every DateTime field
	/// defaults to DateTime.MinValue when it is not set, so a missing date reads as that value and
	/// not as null. String fields default to null and numbers to 0. This means a Quantity of 0
	/// cannot be told apart from a quantity that was never filled in.
	/// </summary>
	public class PackagingUnit
	{
        /// <summary>
        /// UID - unique id, e.g. GUID - must be unique across enterprise
        /// </summary>
        public string UID {get; set;}

        /// <summary>
        /// Name of Component
        /// </summary>
        public string ComponentName {get; set;}

        /// <summary>
        /// barcode of Component
        /// </summary>
        public string ComponentBarcode {get; set;}

        /// <summary>
        /// QuantityCount
        /// </summary>
        public int Quantity {get; set;}

        /// <summary>
        /// QuantityCount when splice chain was last started see New_Panel workflow chain
        /// </summary>
        public int OriginalQuantity {get; set;}

        /// <summary>
        /// Manufacturer (Vendor)
        /// </summary>
        public string Manufacturer {get; set;}

        /// <summary>
        /// Manufacture Date
        /// </summary>
        public DateTime ManufacturerDate {get; set;}

        /// <summary>
		/// Expiration date
		/// </summary>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Supplier name of the component
        /// </summary>
        public string Supplier {get; set;}

        /// <summary>
        ///  Identification of Product Batch
        /// </summary>
        public string BatchId {get; set;}
             
        /// <summary>
        /// MSD-Level of the component given by the manufacturer
        /// </summary>
        public int MsdLevel {get; set;}
        
        /// <summary>
        /// User comment on the component
        /// </summary>
        public string Comment {get; set;}

        /// <summary>
        /// string, First additional unformatted user information
        /// </summary>
        public string Extra1 {get; set;}

        /// <summary>
        /// string, Second additional unformatted user information
        /// </summary>
        public string Extra2 {get; set;}

        /// <summary>
        /// string, Third additional unformatted user information
        /// </summary>
        public string Extra3 {get; set;}

        /// <summary>
        /// For future use, e.g. WTIS verification
        /// </summary>
        public PackagingUnit SplicedPackagingUnit {get; set;}
                
        /// <summary>
        /// Date the MSD package was opened. Like the other dates, it reads as DateTime.MinValue
        /// when it was never set.
        /// </summary>
        public DateTime MsdOpenDate {get; set;}

        /// <summary>
        /// Null unless filled. A unit with no locks may arrive with either null or an empty list,
        /// so check for both.
        /// </summary>
        public List<LockInfo> LockInfos {get; set;}

        /// <summary>
        /// Date of last production time
        /// </summary>
        public DateTime LastProductionDate { get; set; }

        /// <summary>
        /// Date of last time moved within the machine
        /// </summary>
        public DateTime ConsumptionDate { get; set; }

        /// <summary>
        /// The packaging unit of the physical component from which this was refilled
        /// </summary>
        public PackagingUnit BatchPackagingUnit { get; set; }

        /// <summary>
        /// The index of the Grey Zone to pick up next, moved from extra station data
        /// </summary>
        public int GreyZone { get; set; }

        /// <summary>
        /// Any additional information about the part(s)
        /// </summary>
        public string AdditionalPartInformation { get; set; }

        /// <summary>
        /// Part number as given by the manufacturer. Kept separate from ComponentName.
        /// </summary>
        public string ManufacturePartNumber { get; set; }

        /// <summary>
        /// Reel/batch identifier, also used for Auto Weigh
        /// </summary>
        public string OrderingCode { get; set; }

        /// <summary>
        /// The original location of the part
        /// </summary>
        public string ManufactureLocation { get; set; }

        /// <summary>
        /// The revision level of the part
        /// </summary>
        public string RevisionLevel { get; set; }

        /// <summary>
        /// Supplier's PO number (cut to 64 chars by SIPLACE)
        /// </summary>
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Shipping note / advance certificate (cut to 64 chars by SIPLACE)
        /// </summary>
        public string ShippingNoteNumber { get; set; }

        /// <summary>
        /// The business data to second batch (May 22:00 barcode: REFERENCE_1)
        /// </summary>
        public string Batch2 { get; set; }
              
        /// <summary>
        /// Supplier data (May 22:00 barcode: REFERENCE_2)
        /// </summary>
        public string SupplierData { get; set; }
        /// <summary>
        /// Serial number of the part(s) (May 22:00 barcode: SERIAL)
        /// Serial number is used for BINED parts, and will be printed on
        /// the audit data.
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// 1, if it is RoHS
        /// </summary>
        public int RoHS { get; set; }

        /// <summary>
        /// Brightness Class of the individual LEDs(Must adhere to the Manufacturer's specified brightness class definitions for the individual LEDs, only available for LEDs)
        /// </summary>
        public string BrightnessClass { get; set; }

        /// <summary>
        /// string, Fourth additional unformatted user information
        /// </summary>
        public string Extra4 { get; set; }

        /// <summary>
        /// string, Fifth additional unformatted user information
        /// </summary>
        public string Extra5 { get; set; }

        /// <summary>
        /// Current date code of the component
        /// </summary>
        public string DateCode { get; set; }

        /// <summary>
        /// Barcode fragment for the component
        /// </summary>
        public string ComponentBarcodeFragment { get; set; }

        /// <summary>
        /// Creation Date/Time
        /// </summary>
        public DateTime CreateDate { get; set; }
        
        /// <summary>
        /// quantity count how many times the PackagingUnit was reordered
        /// </summary>
        public int ReorderCount { get; set; }

		/// <summary>
		/// Leaves every reference null and every number 0. Serializers that build the object before
		/// filling it need this constructor.
		/// </summary>
		public PackagingUnit()
		{
		}
	}
}
