/*
 * Data contract class that extends NamedObjectBase with a base resource reference and a
 * custom-object flag. The obsolete enum member BaseResourceObjectId is still serialized.
 * BaseResourceObjectId_Int has Order 16, so it is written after the unordered members.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    [DataContract(Name = "ICustomizableResourceObject", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
    public class ICustomizableResourceObject : NamedObjectBase
    {
        [DataMember]
        [Obsolete]
        public ResourceIDs BaseResourceObjectId { get; set; }


        [DataMember(Order = 16)]
        public int BaseResourceObjectId_Int { get; set; }


        [DataMember]
        public bool IsCustomObject { get; set; }

        public override String ToString()
        {
            // Starts with the base class text and leaves out the obsolete enum member. A
            // formatting throw returns the text built so far.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());

                sb.AppendFormatSafe("BaseResourceObjectId_Int: {0}, ", BaseResourceObjectId_Int);

                sb.AppendFormatSafe("IsCustomObject: {0}, ", IsCustomObject);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
