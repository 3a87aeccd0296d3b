namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing a Dip Printer placement offset
   /// </summary>
   [DataContract(Name = "DIPFPlacementOffset", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class DIPFPlacementOffset : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="OffsetX"/>
      /// </summary>
      [DataMember]
      public double OffsetX
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="OffsetY"/>
      /// </summary>
      [DataMember]
      public double OffsetY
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
         // Same pattern as the other records: base summary first, then one "Name: value, " pair
         // per field.
         var sbRet = new StringBuilder();

         // Any exception while formatting is swallowed, and the text built so far is returned.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            // Doubles are formatted with the current culture, so the decimal separator in the
            // summary may vary by machine.
            sbRet.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
            sbRet.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
