/*
 * Wraps a single integer visibility code for transport and logs it after the base object's text.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GerberLayerVisibilitySetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GerberLayerVisibilitySetting : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [DataMember]
        public int Visibility_Int { get; set; }

        /// <summary>
        /// Produces "base, Visibility_Int: n, ". For example, with code 2 the text ends in
        /// "Visibility_Int: 2, ". If base.ToString() throws, nothing has been appended, and the
        /// result is an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("Visibility_Int: {0}, ", Visibility_Int);
            }
            catch { }
            return log.ToString();
        }
    }
}
