/*
 * Extends ActiveSetupAndRecipe with an integer result state and a list of message strings, so one
 * contract returns both the active setup data and an outcome. DataContractSerializer writes the
 * inherited members before the derived ones.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ActiveSetupAndRecipeResult : ActiveSetupAndRecipe
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // base.ToString() embeds the parent's text, so the line reads Base: '...', then
                // ResultState: '...', then the logged messages. If the parent text or the message
                // list fails to format, the rest is skipped.
                builder.AppendFormatSafe("Base: '{0}', ", new object[] { base.ToString() });
                builder.AppendFormatSafe(" ResultState: '{0}', ", new object[] { this.ResultState });
                builder.AppendFormatSafe(" Messages: '{0}', ", new object[] { this.Messages.Log() });
            }
            catch
            {
            }
            return builder.ToString();
        }

        [DataMember]
        public int ResultState { get; set; }

        [DataMember]
        public List<string> Messages { get;  set; }
    }
}
