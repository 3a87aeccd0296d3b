/*
 * Names the kind of bulk transaction; None, value 0, is the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum BulkTransactionType
	{
        None,
		CadWizard,
        LineComputerImport,
        Optimization,
        GerberData
	}
}
