/*
 * Pairs a Table with a TableInsertTypeId value giving the kind of insert.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class TableInsert : ObjectBase
    {
        public Table Table { get; set; }
        public TableInsertTypeId TableInsertType { get; set; }
    }
}
