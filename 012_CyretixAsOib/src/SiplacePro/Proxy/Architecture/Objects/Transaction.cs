/*
 * Defines a sealed class with no state and only an empty constructor.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	public sealed class Transaction
	{
		public Transaction()
		{
		}
	}
}
