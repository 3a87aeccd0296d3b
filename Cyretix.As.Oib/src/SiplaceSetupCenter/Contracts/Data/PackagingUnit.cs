using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
  /// <summary>
  /// The Type for Information of a PackagingUnit
  /// </summary>
  [DataContract(Name="PackagingUnit", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class PackagingUnit {
    /// <summary>
    /// UID for this packagingunit
    /// </summary>
    [DataMember(Name = "UID", IsRequired = true)]
    public string UID { get; set; }
    /// <summary>
    /// name of the component
    /// </summary>
    [DataMember(Name = "ComponentName", IsRequired = true)]
    public string ComponentName { get; set; }
    /// <summary>
    /// barcode of the component
    /// </summary>
    [DataMember(Name = "ComponentBarcode", IsRequired = true)]
    public string ComponentBarcode { get; set; }
    /// <summary>
    /// quantity of the component, depending on positive/nageative order these value
    /// changes (positiv: no component on the tape, negative: component on the tape)
    /// </summary>
    [DataMember(Name = "Quantity", IsRequired = true)]
    public int Quantity { get; set; }
    /// <summary>
    /// original quantity of packaging unit.  this information is need in the feeder
    /// utilization to identify the allocated components inside the magazine
    /// </summary>
    [DataMember(Name = "OriginalQuantity", IsRequired = true)]
    public int OriginalQuantity { get; set; }
    /// <summary>
    /// name of the manufacturer
    /// </summary>
    [DataMember(Name = "Manufacturer", IsRequired = true)]
    public string Manufacturer { get; set; }
    /// <summary>
    /// date whitch the manufacturer produced this component
    /// </summary>
    [DataMember(Name = "ManufacturerDate", IsRequired = true)]
    public DateTime ManufacturerDate { get; set; }
    /// <summary>
    /// expiry date of the component
    /// </summary>
    [DataMember(Name = "ExpiryDate", IsRequired = true)]
    public DateTime ExpiryDate { get; set; }
    /// <summary>
    /// name of the supplier for the component
    /// </summary>
    [DataMember(Name = "Supplier", IsRequired = true)]
    public string Supplier { get; set; }
    /// <summary>
    /// batch id of the component
    /// </summary>
    [DataMember(Name = "BatchId", IsRequired = true)]
    public string BatchId { get; set; }
    /// <summary>
    /// Level of the component (used for moisure critical parts)
    /// </summary>
    [DataMember(Name = "MsdLevel", IsRequired = true)]
    public int MsdLevel { get; set; }
    /// <summary>
    /// Component comment
    /// </summary>
    [DataMember(Name = "Comment", IsRequired = true)]
    public string Comment { get; set; }
    /// <summary>
    /// extra value 1
    /// </summary>
    [DataMember(Name = "Extra1", IsRequired = false)]
    public string Extra1 { get; set; }
    /// <summary>
    /// extra value 2
    /// </summary>
    [DataMember(Name = "Extra2", IsRequired = false)]
    public string Extra2 { get; set; }
    /// <summary>
    /// extra value 3
    /// </summary>
    [DataMember(Name = "Extra3", IsRequired = false)]
    public string Extra3 { get; set; }
    /// <summary>
    /// Contains information re spliced packaging units (if packaging unit has been
    /// spliced).
    /// </summary>
    [DataMember(Name = "SplicedPackagingUnit", IsRequired = false)]
    public PackagingUnit SplicedPackagingUnit { get; set; }
    /// <summary>
    /// date when the moisure critical part is taken out of the dry box
    /// </summary>
    [DataMember(Name = "MsdOpenDate", IsRequired = true)]
    public DateTime MsdOpenDate { get; set; }
    /// <summary>
    /// this list contains all optimizer infos to sort an machnes out of optimization.
    /// the internal state model of our packagingunit contains also a list of optimizer
    /// infos, but this list contains only the guid. this list but is filled with more
    /// informations.
    /// </summary>
    [DataMember(Name = "LockInfos", IsRequired = false)]
    public List<LockInfo> LockInfos { get; set; }
    /// <summary>
    /// Last time the packaging unit produce a component
    /// </summary>
    [DataMember(Name = "LastProductionDate", IsRequired = false, Order = 2)]
    public DateTime LastProductionDate { get; set; }
    /// <summary>
    /// Last time the packaging unit consumed a component
    /// </summary>
    [DataMember(Name = "ConsumptionDate", IsRequired = false, Order = 2)]
    public DateTime ConsumptionDate { get; set; }
    /// <summary>
    /// Id of the batch this packaging unit belongs to. Is empty if packaging unit is
    /// not batch controlled
    /// </summary>
    [DataMember(Name = "BatchPackagingUnit", IsRequired = false, Order = 2)]
    public PackagingUnit BatchPackagingUnit { get; set; }
    /// <summary>
    /// Is the part gray, does this part belong to a batch
    /// </summary>
    [DataMember(Name = "GreyZone", IsRequired = false, Order = 2)]
    public int GreyZone { get; set; }
    /// <summary>
    /// Additional information of the part
    /// </summary>
    [DataMember(Name = "AdditionalPartInformation", IsRequired = false, Order = 3)]
    public string AdditionalPartInformation { get; set; }
    /// <summary>
    /// The manufacture part number
    /// </summary>
    [DataMember(Name = "ManufacturePartNumber", IsRequired = false, Order = 3)]
    public string ManufacturePartNumber { get; set; }
    /// <summary>
    /// The manufacturer ordering code
    /// </summary>
    [DataMember(Name = "OrderingCode", IsRequired = false, Order = 3)]
    public string OrderingCode { get; set; }
    /// <summary>
    /// The manufacturer setupcenter location.
    /// </summary>
    [DataMember(Name = "ManufactureLocation", IsRequired = false, Order = 3)]
    public string ManufactureLocation { get; set; }
    /// <summary>
    /// The manufacturer revision data when the foreign component was coded.
    /// </summary>
    [DataMember(Name = "RevisionLevel", IsRequired = false, Order = 3)]
    public string RevisionLevel { get; set; }
    /// <summary>
    /// The following number(s) can be used by Supply Chain to identify the customer
    /// order that was used to buy the components.
    /// </summary>
    [DataMember(Name = "PurchaseOrderNumber", IsRequired = false, Order = 3)]
    public string PurchaseOrderNumber { get; set; }
    /// <summary>
    /// The shipping Note number is used by procurement during the sourcing of
    /// components.
    /// </summary>
    [DataMember(Name = "ShippingNoteNumber", IsRequired = false, Order = 3)]
    public string ShippingNoteNumber { get; set; }
    /// <summary>
    /// The Batch ID no. 2 is a ID like Supplier batch ID or Date Code (Intel),The
    /// Batch ID no. 1 is used for Supply Chain use mainly.
    /// </summary>
    [DataMember(Name = "Batch2", IsRequired = false, Order = 3)]
    public string Batch2 { get; set; }
    /// <summary>
    /// The Supplier Data contains technical data.
    /// </summary>
    [DataMember(Name = "SupplierData", IsRequired = false, Order = 3)]
    public string SupplierData { get; set; }
    /// <summary>
    /// Is a unique packaging unit ID, sometimes combined with the manufacturer name,
    /// example: Serial afor a Manufacturer can (must) only be given once. But can be
    /// used personv version from Supplier B, and Supplier C for the same component
    /// (i.e. AVX). The information is required mainly for tracking purpose. The
    /// Packaging Unit ID/number 4 is the supplier's unique serial, LOT no. Order no.,
    /// job no., Kilo-Lot,Kilo, or Lot, depending on supplier.Serial for a Manufacturer
    /// can (must) only be given onceBut can be used personv version from Supplier B,
    /// and Supplier C for the same component (i.e. AVX). The information is required
    /// mainly for tracking purpose. The Packaging Unit ID/number 4 is the supplier's
    /// unique serial, LOT no. Order no., job no., Kilo-Lot,Kilo, or Lot, depending on
    /// supplier.
    /// </summary>
    [DataMember(Name = "Serial", IsRequired = false, Order = 3)]
    public string Serial { get; set; }
    /// <summary>
    /// RoHS stands for Restriction of Hazardous Substances. RoHS bans lead, mercury,
    /// cadmium, hexavalent chromium, polybrominated biphenyls (PBB), and
    /// polybrominated diphenyl ethers (PBDE) from electronics.
    /// </summary>
    [DataMember(Name = "RoHS", IsRequired = false, Order = 3)]
    public int RoHS { get; set; }
    /// <summary>
    /// The LED Manufacturers bin different levels according to the chromaticity
    /// region they appear to be. This method of 'binning' white LEDs is called the
    /// 'brightness class bin'.
    /// </summary>
    [DataMember(Name = "BrightnessClass", IsRequired = false, Order = 3)]
    public string BrightnessClass { get; set; }
    /// <summary>
    /// extra field to store any client specific data
    /// </summary>
    [DataMember(Order=4)]
    public string Extra4 { get; set; }
    /// <summary>
    /// extra field to store any client specific data
    /// </summary>
    [DataMember(Order=4)]
    public string Extra5 { get; set; }
    /// <summary>
    /// The Date Code is a six digit number.The left two digits represents the ISO year
    /// and the rest four digits represent the calendar week. ex: 1102 which represents
    /// ISO work year 2011 and is calendar week 02.
    /// </summary>
    [DataMember(Order=4)]
    public string DateCode { get; set; }
    /// <summary>
    /// The Packing Unit ID/number 3 is a unique packing unit ID, sometimes combined
    /// with the manufacturer name, example: Serial for a Manufacturer can (must) only
    /// be given once. But can be used personv version from Supplier B, and Supplier C
    /// for the same component (i.e. AVX). The information is required mainly for
    /// tracking purpose.
    /// </summary>
    [DataMember(Order=4)]
    public string ComponentBarcodeFragment { get; set; }
    /// <summary>
    /// create date of this packaging unit
    /// </summary>
    [DataMember(Order=4)]
    public DateTime CreateDate { get; set; }
    /// <summary>
    /// Count of how often this packaging unit was requested for a reorder
    /// </summary>
    [DataMember(Order=5)]
    public int ReorderCount { get; set; }
    /// <summary>
    /// Builds a single-line log text of every field, in declaration order, as "Name: 'value',"
    /// pairs. SplicedPackagingUnit and BatchPackagingUnit are formatted through their own ToString,
    /// so a chain of spliced or batch units is printed nested inside this text, one level per
    /// linked unit. The list of lock infos goes through Log() instead of being formatted directly.
    /// Any exception thrown while formatting is caught and dropped, so the caller gets whatever
    /// text was built up to that point instead of an error. Logging therefore never fails because
    /// of one bad field.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      // The empty catch below covers every append in this block. If an exception occurs, the
      // fields after the failing one are simply missing from the output.
      try {
        sb.AppendFormatSafe("UID: '{0}', ", UID);
        sb.AppendFormatSafe(" ComponentName: '{0}', ", ComponentName);
        sb.AppendFormatSafe(" ComponentBarcode: '{0}', ", ComponentBarcode);
        sb.AppendFormatSafe(" Quantity: '{0}', ", Quantity);
        sb.AppendFormatSafe(" OriginalQuantity: '{0}', ", OriginalQuantity);
        sb.AppendFormatSafe(" Manufacturer: '{0}', ", Manufacturer);
        sb.AppendFormatSafe(" ManufacturerDate: '{0}', ", ManufacturerDate);
        sb.AppendFormatSafe(" ExpiryDate: '{0}', ", ExpiryDate);
        sb.AppendFormatSafe(" Supplier: '{0}', ", Supplier);
        sb.AppendFormatSafe(" BatchId: '{0}', ", BatchId);
        sb.AppendFormatSafe(" MsdLevel: '{0}', ", MsdLevel);
        sb.AppendFormatSafe(" Comment: '{0}', ", Comment);
        sb.AppendFormatSafe(" Extra1: '{0}', ", Extra1);
        sb.AppendFormatSafe(" Extra2: '{0}', ", Extra2);
        sb.AppendFormatSafe(" Extra3: '{0}', ", Extra3);
        sb.AppendFormatSafe(" SplicedPackagingUnit: '{0}', ", SplicedPackagingUnit);
        sb.AppendFormatSafe(" MsdOpenDate: '{0}', ", MsdOpenDate);
        // LockInfos is optional on the wire and has no initializer, so it may be unset when this
        // runs. Its contents are rendered by the Log() helper rather than by the list's default
        // ToString.
        sb.AppendFormatSafe(" LockInfos: '{0}', ", LockInfos.Log());
        sb.AppendFormatSafe(" LastProductionDate: '{0}', ", LastProductionDate);
        sb.AppendFormatSafe(" ConsumptionDate: '{0}', ", ConsumptionDate);
        // This prints the full nested unit, not only an id. A batch unit that itself carries a
        // batch or spliced unit adds further nesting to the output.
        sb.AppendFormatSafe(" BatchPackagingUnit: '{0}', ", BatchPackagingUnit);
        sb.AppendFormatSafe(" GreyZone: '{0}', ", GreyZone);
        sb.AppendFormatSafe(" AdditionalPartInformation: '{0}', ", AdditionalPartInformation);
        sb.AppendFormatSafe(" ManufacturePartNumber: '{0}', ", ManufacturePartNumber);
        sb.AppendFormatSafe(" OrderingCode: '{0}', ", OrderingCode);
        sb.AppendFormatSafe(" ManufactureLocation: '{0}', ", ManufactureLocation);
        sb.AppendFormatSafe(" RevisionLevel: '{0}', ", RevisionLevel);
        sb.AppendFormatSafe(" PurchaseOrderNumber: '{0}', ", PurchaseOrderNumber);
        sb.AppendFormatSafe(" ShippingNoteNumber: '{0}', ", ShippingNoteNumber);
        sb.AppendFormatSafe(" Batch2: '{0}', ", Batch2);
        sb.AppendFormatSafe(" SupplierData: '{0}', ", SupplierData);
        sb.AppendFormatSafe(" Serial: '{0}', ", Serial);
        sb.AppendFormatSafe(" RoHS: '{0}', ", RoHS);
        sb.AppendFormatSafe(" BrightnessClass: '{0}', ", BrightnessClass);
        sb.AppendFormatSafe(" Extra4: '{0}', ", Extra4);
        sb.AppendFormatSafe(" Extra5: '{0}', ", Extra5);
        sb.AppendFormatSafe(" DateCode: '{0}', ", DateCode);
        sb.AppendFormatSafe(" ComponentBarcodeFragment: '{0}', ", ComponentBarcodeFragment);
        sb.AppendFormatSafe(" CreateDate: '{0}', ", CreateDate);
        // Every pair, including this last one, ends with "', ", so the text always ends with a
        // trailing separator.
        sb.AppendFormatSafe(" ReorderCount: '{0}', ", ReorderCount);
      } catch { }
      return sb.ToString();
    }
  }
}
