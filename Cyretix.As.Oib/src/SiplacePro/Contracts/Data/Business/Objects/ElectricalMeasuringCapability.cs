namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical measuring capability
   /// </summary>
   [DataContract(Name = "ElectricalMeasuringCapability", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalMeasuringCapability : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="UpperLimit"/>
      /// </summary>
      [DataMember]
      public ScaledValue UpperLimit
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="LowerLimit"/>
      /// </summary>
      [DataMember]
      public ScaledValue LowerLimit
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
         // UpperLimit is printed before LowerLimit; nothing here checks that the lower limit is
         // below the upper one.
         var sbRet = new StringBuilder();

         // Formatting faults are swallowed, and the text built so far is returned.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("UpperLimit: {0}, ", this.UpperLimit);
            sbRet.AppendFormatSafe("LowerLimit: {0}, ", this.LowerLimit);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
