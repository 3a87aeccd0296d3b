namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical entity Capacitor Polarized
   /// </summary>
   [DataContract(Name = "ElectricalEntityCapacitorPolarized", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalEntityCapacitorPolarized : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Capacity"/>
      /// </summary>
      [DataMember]
      public ScaledValueWithTolerances Capacity
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="CheckPolarity"/>
      /// </summary>
      [DataMember]
      public bool CheckPolarity
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="RatedVoltage"/>
      /// </summary>
      [DataMember]
      public ScaledValue RatedVoltage
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="UseCustomMeasuringFrequency"/>
      /// </summary>
      [DataMember(Order = 31)]
      public bool UseCustomMeasuringFrequency
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="CustomMeasuringFrequency"/>
      /// </summary>
      [DataMember(Order = 31)]
      public ScaledValue CustomMeasuringFrequency
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="UseCustomMeasuringVoltage"/>
      /// </summary>
      [DataMember(Order = 31)]
      public bool UseCustomMeasuringVoltage
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="CustomMeasuringVoltage"/>
      /// </summary>
      [DataMember(Order = 31)]
      public ScaledValue CustomMeasuringVoltage
      {
         get;
         set;
      }
      #endregion

      #region methods (public)

      /// <summary>
      /// Returns a String that represents the current Object
      /// </summary>
      ///
      /// <returns>A String that represents the current Object</returns>
      public override string ToString()
      {
         // The fields with Order 31 are serialized after the unordered ones; keep those Order
         // values when adding or moving members.
         var sbRet = new StringBuilder();

         // Formatting faults are swallowed, so a partial summary is returned and no exception is
         // raised.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Capacity: {0}, ", this.Capacity);
            sbRet.AppendFormatSafe("CheckPolarity: {0}, ", this.CheckPolarity);
            sbRet.AppendFormatSafe("RatedVoltage: {0}, ", this.RatedVoltage);
            // Each Use flag is printed just before its custom value, so the pair reads together
            // even when the flag is false.
            sbRet.AppendFormatSafe("UseCustomMeasuringFrequency: {0}, ", this.UseCustomMeasuringFrequency);
            sbRet.AppendFormatSafe("CustomMeasuringFrequency: {0}, ", this.CustomMeasuringFrequency);
            sbRet.AppendFormatSafe("UseCustomMeasuringVoltage: {0}, ", this.UseCustomMeasuringVoltage);
            sbRet.AppendFormatSafe("CustomMeasuringVoltage: {0}, ", this.CustomMeasuringVoltage);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
