/*
 * Declares a data contract with no data members, so its serialized form carries no fields.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/" + "ConfigurationManager" + "/Contracts/Data")]
    public class GetCMServiceDetailsRequest 
    {
        /// <summary>
        /// Defers to object.ToString, which returns the full type name.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
