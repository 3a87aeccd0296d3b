namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing an Electrical verification handling
   /// </summary>
   [DataContract(Name = "ElectricalVerificationHandling", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class ElectricalVerificationHandling : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="VerifyPeriodically"/>
      /// </summary>
      [DataMember]
      public bool VerifyPeriodically
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="VerificationPeriod"/>
      /// </summary>
      [DataMember]
      public int VerificationPeriod
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="VerifySequential"/>
      /// </summary>
      [DataMember]
      public bool VerifySequential
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="VerificationSequence"/>
      /// </summary>
      [Obsolete("Please use the new VerificationSequence_Long property instead.", false)]
      [DataMember]
      public List<KeyValuePair<int, int>> VerificationSequence
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="DiscardGrayZoneComponents"/>
      /// </summary>
      [DataMember]
      public bool DiscardGrayZoneComponents
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="DisposeGrayZoneComponentsInRejectBin"/>
      /// </summary>
      [DataMember]
      public bool DisposeGrayZoneComponentsInRejectBin
      {
         get;
         set;
      }

      /// <summary>
      /// Gets or sets the <see cref="VerificationSequence_Long"/> -> Key = 64 bit version of <see cref="VerificationSequence"/>
      /// </summary>
      [DataMember(Order = 26)]
      public List<KeyValuePair<long, int>> VerificationSequence_Long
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
         // VerificationSequence is left out; only VerificationSequence_Long appears in the
         // summary.
         var sbRet = new StringBuilder();

         // The catch is empty, so ToString always returns text, even if it is cut short.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("VerifyPeriodically: {0}, ", this.VerifyPeriodically);
            // VerificationPeriod is printed whether or not VerifyPeriodically is set; the two are
            // not checked against each other here.
            sbRet.AppendFormatSafe("VerificationPeriod: {0}, ", this.VerificationPeriod);
            sbRet.AppendFormatSafe("VerifySequential: {0}, ", this.VerifySequential);
            // Unlike the other collections in these records, this list is passed directly rather
            // than through Log, so the output is the list's own ToString, which shows its type
            // name and not its entries.
            sbRet.AppendFormatSafe("VerificationSequence_Long: {0}, ", this.VerificationSequence_Long);
            sbRet.AppendFormatSafe("DiscardGrayZoneComponents: {0}, ", this.DiscardGrayZoneComponents);
            sbRet.AppendFormatSafe("DisposeGrayZoneComponentsInRejectBin: {0}, ", this.DisposeGrayZoneComponentsInRejectBin);
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
