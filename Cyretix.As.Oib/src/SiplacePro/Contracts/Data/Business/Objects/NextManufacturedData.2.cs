/*
 * Defines the serializable contract form of the next-manufactured data: one schedule object per
 * conveyor lane, one job object, and a nullable integer of flags. The proxy class of the same name
 * fills one of these with child OIDs before asking the service to create the object, and copies a
 * received one into its own child proxies in LoadData. All properties read and write their backing
 * fields directly, with no checks. The flags property is kept out of both XML and data-contract
 * serialization, so only its field can carry a value across a serializer that works on fields.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Cyretix;
using Cyretix.As; // for Parameters class

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   /// <summary>
   /// Represents the contract for data access object NextManufacturedData.
   /// </summary>

   [XmlInclude(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData))]
   [XmlRoot("NextManufacturedData")]
   [System.Xml.Serialization.XmlType(IncludeInSchema = false)]
   [System.ComponentModel.Description("Holds Production Schedule related data for the conveyor lanes.")]
   [
      DataContract,
      XmlSchemaProviderAttribute(null, IsAny=true)
   ]
   public partial class NextManufacturedData : global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase
   {
      #region Private fields
      /// <summary>
      /// Schedule data for the first and second conveyor lanes. Both fields use the same contract
      /// type, so the XML element name or data member name is the only thing that tells them apart
      /// in serialized form.
      /// </summary>
      private global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData _fieldNextManufacturedProdScheduleData ;
      private global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData _fieldNextManufacturedProdScheduleData2 ;
      private global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData _fieldNextManufacturedJobData ;
      /// <summary>
      /// OptionalField only affects formatter serialization that works on fields. There, a stream
      /// without this field still deserializes, and the nullable value stays null.
      /// </summary>
      [OptionalField(VersionAdded = 60003)]
      private System.Int32? _filledInformationFlags;
      #endregion

      #region Public Properties
      /// <summary>Holds Production Schedule related data for the first conveyor lane.</summary> 
      [XmlElement("NextManufacturedProdScheduleData")] 
      [DataMember] 
      public global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData NextManufacturedProdScheduleData
      {
         get { return _fieldNextManufacturedProdScheduleData ; }
         set { _fieldNextManufacturedProdScheduleData = value ; }
      }

      /// <summary>Holds Production Schedule related data for the second conveyor lane.</summary> 
      [XmlElement("NextManufacturedProdScheduleData2")] 
      [DataMember] 
      public global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedProductionScheduleData NextManufacturedProdScheduleData2
      {
         get { return _fieldNextManufacturedProdScheduleData2 ; }
         set { _fieldNextManufacturedProdScheduleData2 = value ; }
      }

      /// <summary>Holds Job related data</summary> 
      [XmlElement("NextManufacturedJobData")] 
      [DataMember] 
      public global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData NextManufacturedJobData
      {
         get { return _fieldNextManufacturedJobData ; }
         set { _fieldNextManufacturedJobData = value ; }
      }

      /// Holds the filled info bits
      [XmlIgnore()]
      [IgnoreDataMember]
      public int? ____FilledInformationFlags
      {
         // The XmlIgnore and IgnoreDataMember attributes keep this property out of both
         // serializers. A caller reading it after an XML or data-contract round trip gets whatever
         // the field holds on the receiving side, not the sender's value.
         get { return _filledInformationFlags ; }
         set { _filledInformationFlags = value ; }
      }
      #endregion Public Properties
   }
}
