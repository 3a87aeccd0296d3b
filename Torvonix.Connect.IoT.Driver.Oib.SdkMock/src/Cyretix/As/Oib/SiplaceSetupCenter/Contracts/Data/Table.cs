namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// A table set up on a machine.
	/// </summary>
	public class Table
	{
		public string TableID { get; set; }
	}
}
