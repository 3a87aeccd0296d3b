/*
 * Lists filter kinds with explicit values, which fixes None at 0, the default of an unset field.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	public enum FilterDataType
	{
		None = 0,
		FactoryLocation = 1,
		LinePath = 2
	}
}
