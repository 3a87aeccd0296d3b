namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical entity Capacitor Standard
   /// </summary>
   [DataContract(Name = "ElectricalEntityCapacitorStandard", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalEntityCapacitorStandard : Architecture.BaseClasses.NonServerObjectBase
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
         // This has the same custom measuring members as the polarized capacitor, without the
         // polarity and rated voltage fields.
         var sbRet = new StringBuilder();

         // The empty catch keeps ToString from throwing; the text built up to the fault is still
         // returned.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Capacity: {0}, ", this.Capacity);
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
