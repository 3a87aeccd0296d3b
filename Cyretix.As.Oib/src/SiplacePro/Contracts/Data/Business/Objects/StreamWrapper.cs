/*
 * Data contract that carries a stream's kind as the plain integer Type_Int, next to the obsolete
 * enum property Type. The two are separate auto-properties, so setting one leaves the other
 * unchanged. ToString prints only the base text and Type_Int, so the enum value never appears in
 * log output.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;

    // StreamWrapper
    [DataContract(Name = "StreamWrapper", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StreamWrapper : NonServerObjectBase {
        
        // Type_Int
        [DataMember(Order=16)]
        public int Type_Int { get; set; }
        
        // Type
        [Obsolete()]
        [DataMember]
        public StreamType Type { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // Any exception raised while formatting is swallowed, and the text built before it is
            // still returned.
            try
            {
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("Type_Int: {0}, ", Type_Int);
            }
            catch { }
            
            return s.ToString();
        }

    }
}
