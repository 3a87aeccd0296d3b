/*
 * Kinds of alias operation, with implicit values 0 through 4 in declaration order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer
{
    public enum AliasOpType
    {
        Create, Delete, Rename, Move, SetDefault
    }
}
