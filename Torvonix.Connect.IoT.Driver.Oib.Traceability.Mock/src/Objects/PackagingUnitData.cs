/*
 * Copies a traceability PackagingUnit contract object into a flat data object, and ToJson returns
 * an anonymous object with the same property names for serialization. Two constructors do the
 * copy: one also looks up the matching ComponentTypeData by ComponentTypeId in a supplied list,
 * and the other leaves ComponentType null. Position and the complex traceability loader convert
 * contract units into these objects. Panel packagings then find them by matching their
 * PackagingRefID against Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class PackagingUnitData
    {
        /// <summary>
        /// Unique unit identifier
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Reel id
        /// </summary>
        public string PackagingId { get; set; }

        public Boolean Active { get; set; }

        /// <summary>
        /// Component Batch
        /// </summary>
        public string BatchId { get; set; }
        public string BrightnessClass { get; set; }
        public string ComponentBarcode { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// The correspondent ComponentType object
        /// </summary>
        public ComponentTypeData ComponentType { get; set; }

        /// <summary>
        /// Component Type Id of the unit
        /// </summary>
        public string ComponentTypeId { get; set; }

        /// <summary>
        /// User custom data
        /// </summary>
        public string CustomValue1 { get; set; }

        /// <summary>
        /// Material expiration date
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Extra Data
        /// </summary>
        public string Extra1 { get; set; }
        public string Extra2 { get; set; }
        public string Extra3 { get; set; }

        /// <summary>
        /// Material manufacturing date
        /// </summary>
        public DateTime ManufactureDate { get; set; }

        /// <summary>
        /// Manufacturer data
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Moisture sensitivity level
        /// </summary>
        public string MsdLevel { get; set; }

        /// <summary>
        /// MSD opening date
        /// </summary>
        public DateTime MsdOpenDate { get; set; }

        /// <summary>
        /// Component operator
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// Original quantity of components in the packaging
        /// </summary>
        public int OriginalQuantity { get; set; }

        /// <summary>
        /// Remaining quantity of components
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        /// <summary>
        /// Packaging serial
        /// </summary>
        public string Serial { get; set; }
        public string Supplier { get; set; }

        /// <summary>
        /// Date of the component verification
        /// </summary>
        public DateTime VerifiedDate { get; set; }

        /// <summary>
        /// The anonymous object carries the resolved ComponentType object itself as well as
        /// ComponentTypeId, so the serialized form nests the full component type whenever the
        /// lookup found one. A null Quantity is passed through as null.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                Id,
                PackagingId,
                Active,
                BatchId,
                BrightnessClass,
                ComponentBarcode,
                Comment,
                ComponentType,
                ComponentTypeId,
                CustomValue1,
                ExpiryDate,
                Extra1,
                Extra2,
                Extra3,
                ManufactureDate,
                Manufacturer,
                MsdLevel,
                MsdOpenDate,
                Operator,
                OriginalQuantity,
                Quantity,
                Serial,
                Supplier,
                VerifiedDate
            };
        }

        /// <summary>
        /// Used when component types are known. Every field is copied straight from the contract,
        /// and ComponentType is then resolved from the list.
        /// </summary>
        public PackagingUnitData(PackagingUnit packagingUnit, List<ComponentTypeData> componentTypeDataList)
        {
            Id = packagingUnit.Id;
            PackagingId = packagingUnit.PackagingId;
            Active = packagingUnit.Active;
            BatchId = packagingUnit.BatchId;
            BrightnessClass = packagingUnit.BrightnessClass;
            ComponentBarcode = packagingUnit.ComponentBarcode;
            Comment = packagingUnit.Comment;
            ComponentTypeId = packagingUnit.ComponentTypeId;
            CustomValue1 = packagingUnit.CustomValue1;
            CustomValue1 = packagingUnit.CustomValue1;
            ExpiryDate = packagingUnit.ExpiryDate;
            ExpiryDate = packagingUnit.ExpiryDate;
            Extra1 = packagingUnit.Extra1;
            Extra2 = packagingUnit.Extra2;
            Extra3 = packagingUnit.Extra3;
            ManufactureDate = packagingUnit.ManufactureDate;
            Manufacturer = packagingUnit.Manufacturer;
            MsdLevel = packagingUnit.MsdLevel;
            MsdOpenDate = packagingUnit.MsdOpenDate;
            Operator = packagingUnit.Operator;
            OriginalQuantity = packagingUnit.OriginalQuantity;
            Quantity = packagingUnit.Quantity;
            Serial = packagingUnit.Serial;
            Supplier = packagingUnit.Supplier;
            VerifiedDate = packagingUnit.VerifiedDate;

            // The lookup only runs for a non-empty ComponentTypeId, and in that case the list must
            // be non-null. An empty id or no match leaves ComponentType null. The first entry with
            // an equal Id wins, and the string comparison is ordinal and case-sensitive, so "CT-7"
            // does not match "ct-7".
            if (!string.IsNullOrEmpty(ComponentTypeId))
            {
                ComponentType = componentTypeDataList.FirstOrDefault(comp => comp.Id == ComponentTypeId);
            }
        }

        /// <summary>
        /// Same copy without a component type list, so ComponentType is never set here and stays
        /// null even when ComponentTypeId has a value.
        /// </summary>
        public PackagingUnitData(PackagingUnit packagingUnit)
        {
            Id = packagingUnit.Id;
            PackagingId = packagingUnit.PackagingId;
            Active = packagingUnit.Active;
            BatchId = packagingUnit.BatchId;
            BrightnessClass = packagingUnit.BrightnessClass;
            ComponentBarcode = packagingUnit.ComponentBarcode;
            Comment = packagingUnit.Comment;
            ComponentTypeId = packagingUnit.ComponentTypeId;
            CustomValue1 = packagingUnit.CustomValue1;
            CustomValue1 = packagingUnit.CustomValue1;
            ExpiryDate = packagingUnit.ExpiryDate;
            ExpiryDate = packagingUnit.ExpiryDate;
            Extra1 = packagingUnit.Extra1;
            Extra2 = packagingUnit.Extra2;
            Extra3 = packagingUnit.Extra3;
            ManufactureDate = packagingUnit.ManufactureDate;
            Manufacturer = packagingUnit.Manufacturer;
            MsdLevel = packagingUnit.MsdLevel;
            MsdOpenDate = packagingUnit.MsdOpenDate;
            Operator = packagingUnit.Operator;
            OriginalQuantity = packagingUnit.OriginalQuantity;
            Quantity = packagingUnit.Quantity;
            Serial = packagingUnit.Serial;
            Supplier = packagingUnit.Supplier;
            VerifiedDate = packagingUnit.VerifiedDate;
        }
    }
}
