/*
 * Data contract holding an int Table value and the insert kind as an int in TableInsertType_Int,
 * beside the obsolete enum TableInsertType. The two kind properties are independent, nothing keeps
 * the enum in step, and ToString prints only the int form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;

    // TableInsert
    [DataContract(Name = "TableInsert", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TableInsert : NonServerObjectBase {
        
        // TableInsertType_Int
        [DataMember(Order=16)]
        public int TableInsertType_Int { get; set; }
        
        // Table
        [DataMember]
        public int Table { get; set; }
        
        // TableInsertType
        [Obsolete()]
        [DataMember]
        public TableInsertTypeId TableInsertType { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // Exceptions during formatting are swallowed and the partial text is returned.
            try
            {
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("Table: {0}, ", this.Table);
                s.AppendFormatSafe("TableInsertType_Int: {0}, ", TableInsertType_Int);
            }
            catch { }
            
            return s.ToString();
        }

    }
}
