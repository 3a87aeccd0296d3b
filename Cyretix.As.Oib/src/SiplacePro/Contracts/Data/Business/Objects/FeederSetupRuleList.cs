namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.Runtime.Serialization;

   using Cyretix.As.Oib.Common.Utilities;

   using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

   /// <summary>
   /// Defines the properties of an object representing a Feeder setup rule List
   /// </summary>
   [DataContract(Name = "FeederSetupRuleList", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
   public class FeederSetupRuleList : Architecture.BaseClasses.NonServerObjectBase
   {
      #region data members (public)

      /// <summary>
      /// Gets or sets the <see cref="FeederSetupRules"/>
      /// </summary>
      [DataMember]
      public List<FeederSetupRule> FeederSetupRules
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
         // The rules are printed through Log, so each FeederSetupRule is shown with its own
         // summary.
         var sbRet = new StringBuilder();

         // A fault, such as in one rule's formatting, is swallowed, and the text stops after the
         // base summary.
         try
         {
            sbRet.AppendFormatSafe("{0}, ", base.ToString());
            sbRet.AppendFormatSafe("FeederSetupRules: {0}, ", this.FeederSetupRules.Log());
         }
         catch
         {
         }

         return sbRet.ToString();
      }

      #endregion
   }
}
