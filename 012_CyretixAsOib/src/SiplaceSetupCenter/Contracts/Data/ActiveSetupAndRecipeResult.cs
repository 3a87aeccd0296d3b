/*
 * Extends the setup and recipe contract with an integer result state and a list of messages; these
 * are serialized together with the inherited members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
   [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
   public class ActiveSetupAndRecipeResult : ActiveSetupAndRecipe
   {
      [DataMember]
      public int ResultState { get; set; }
      [DataMember]
      public List<string> Messages { get; set; }

      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         try
         {
            // The base text comes first, so setup, machine id and lanes appear before the result;
            // if formatting Messages throws, the text already built is still returned.
            sb.AppendFormatSafe("Base: '{0}', ", base.ToString());
            sb.AppendFormatSafe(" ResultState: '{0}', ", ResultState);
            sb.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
         }
         catch { }
         return sb.ToString();
      }
   }
}
