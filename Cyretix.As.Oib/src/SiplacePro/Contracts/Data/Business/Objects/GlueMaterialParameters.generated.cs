/*
 * Declares a data-contract type with no members of its own beyond those of its base class.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GlueMaterialParameters", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GlueMaterialParameters : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Always returns an empty string, because base.ToString() isn't called. The inherited
        /// state therefore never appears in logs.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            return log.ToString();
        }
    }
}
