namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical measuring capabilities
   /// </summary>
   [DataContract(Name = "ElectricalMeasuringCapabilities", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalMeasuringCapabilities : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="Capabilities_Int"/>
      /// </summary>
      [DataMember]
      public Dictionary<int, ElectricalMeasuringCapability> Capabilities_Int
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
         // The dictionary is printed through Log, so each ElectricalMeasuringCapability is shown
         // through that extension and not through the default collection text.
         var sbRet = new StringBuilder();

         // A fault while logging the entries is swallowed, and the summary stops after the base
         // text.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("Capabilities_Int: {0}, ", this.Capabilities_Int.Log());
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
