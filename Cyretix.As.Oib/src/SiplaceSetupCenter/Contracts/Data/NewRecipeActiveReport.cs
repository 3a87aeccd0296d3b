/*
 * Reports a newly active recipe together with its active setup as a data contract, and formats
 * both for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class NewRecipeActiveReport {

        /// <summary>
        /// Neither member is marked required, so either can be null after deserialization; the
        /// catch in ToString absorbs any failure while formatting.
        /// </summary>
        [DataMember]
        public ActiveSetup ActiveSetup { get; set; }

        [DataMember]
        public ActiveRecipe ActiveRecipe { get; set; }

        public override string ToString() {
            var message = new StringBuilder();
            try {
                message.AppendFormatSafe("ActiveSetup: '{0}', ", this.ActiveSetup);
                message.AppendFormatSafe("ActiveRecipe: '{0}', ", this.ActiveRecipe);
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
