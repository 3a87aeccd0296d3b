/*
 * Kind of change: New, Update or Delete, numbered 0 to 2.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public enum ChangeAction
	{
		New,
		Update,
		Delete
	}
}
