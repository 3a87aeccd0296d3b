namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical entity Diode
   /// </summary>
   [DataContract(Name = "ElectricalEntityDiode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalEntityDiode : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="ForwardVoltageUpperLimit"/>
      /// </summary>
      [DataMember]
      public ScaledValueWithTolerances ForwardVoltageUpperLimit
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="ForwardVoltageLowerLimit"/>
      /// </summary>
      [DataMember]
      public ScaledValueWithTolerances ForwardVoltageLowerLimit
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="ForwardVoltageNominalValue"/>
      /// </summary>
      [DataMember(Order = 26)]
      public ScaledValueWithTolerances ForwardVoltageNominalValue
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
         // ForwardVoltageNominalValue has Order 26, so the serializer writes it after the two
         // limit members.
         var sbRet = new StringBuilder();

         // Faults while formatting are swallowed, and the text built so far is returned.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("ForwardVoltageUpperLimit: {0}, ", this.ForwardVoltageUpperLimit);
            sbRet.AppendFormatSafe("ForwardVoltageLowerLimit: {0}, ", this.ForwardVoltageLowerLimit);
            sbRet.AppendFormatSafe("ForwardVoltageNominalValue: {0}, ", this.ForwardVoltageNominalValue);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
