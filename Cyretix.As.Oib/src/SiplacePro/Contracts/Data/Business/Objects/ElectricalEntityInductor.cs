namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical entity Inductor
   /// </summary>
   [DataContract(Name = "ElectricalEntityInductor", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalEntityInductor : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Induction"/>
      /// </summary>
      [DataMember]
      public ScaledValueWithTolerances Induction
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
         // The only field is Induction; a null value gives an empty value after "Induction: ".
         var sbRet = new StringBuilder();

         // Formatting faults are swallowed rather than thrown.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Induction: {0}, ", this.Induction);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
