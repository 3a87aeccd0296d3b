/*
 * Adds a serialized Identity to the shared object data contract and prints it after the base text
 * in ToString. ServerObjectBase and StaticObjectBase derive from this type, so both carry this
 * Identity member as well.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    [DataContract (Name = "NamedObjectBase", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    public class NamedObjectBase : ObjectBase
    {
        [DataMemberAttribute()]
        public Identity Identity { get; set; }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            // Any exception from an append is swallowed, so the caller gets the text built before
            // it, which may be empty.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Identity: {0}, ", Identity);
            }
            catch
            {
                
                // ignored
            }
            return stringBuilder.ToString();
        }
    }
}
