/*
 * Five result values with implicit numbering, so Undefined is 0 and is the default of an unset
 * field.
 */
namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    public enum SynchronizeResultType
    {
        Undefined,
        NotFound,
        AlreadyEqual,
        SetToEqual,
        Added
    }
}
