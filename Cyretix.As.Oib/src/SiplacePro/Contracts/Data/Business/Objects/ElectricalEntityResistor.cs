namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical entity Resistor
   /// </summary>
   [DataContract(Name = "ElectricalEntityResistor", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalEntityResistor : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Resistance"/>
      /// </summary>
      [DataMember]
      public ScaledValueWithTolerances Resistance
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
         // The only field is Resistance; a null value gives an empty value after the label.
         var sbRet = new StringBuilder();

         // Formatting faults are swallowed rather than thrown.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Resistance: {0}, ", this.Resistance);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
