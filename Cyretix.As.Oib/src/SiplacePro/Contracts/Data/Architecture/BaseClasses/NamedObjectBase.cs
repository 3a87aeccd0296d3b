/*
 * Serializable data contract that adds an Identity member to ObjectBase. Its ToString puts the
 * base class text first and then the identity, and returns whatever text was built if formatting
 * throws.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    [DataContract(Name = "NamedObjectBase",
        Namespace = "http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    public class NamedObjectBase : ObjectBase
    {

        [DataMember]
        public Identity Identity { get; set; }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            // If either append throws, the exception is caught and ignored, so the result may stop
            // after the base text or be empty.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Identity: {0}, ", Identity);
            }
            catch
            {
            }
            return builder.ToString();
        }

    }
}
