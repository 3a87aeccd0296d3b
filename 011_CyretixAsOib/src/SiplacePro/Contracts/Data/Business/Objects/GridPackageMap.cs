/*
 * Declares the data contract type that GridPanelType uses for its PackageArray member. It adds no
 * members of its own, and its ToString appends nothing, so it returns an empty string.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "GridPackageMap", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GridPackageMap : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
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
