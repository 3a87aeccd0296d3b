/*
 * Names four assertion conditions (true, false, null, not null) with fixed values 0 to 3.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }
}
