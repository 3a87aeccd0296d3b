/*
 * Declares a glue material parameter data contract with no members of its own, under the shared
 * Business Objects namespace. Its ToString appends nothing, so it returns an empty string without
 * the base class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "GlueMaterialParameters", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GlueMaterialParameters : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            try
            {
            }
            catch { }

            return retVal.ToString();
        }
    }
}
