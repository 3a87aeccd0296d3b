/*
 * Declares a parameterless void delegate type for database-restored notifications.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    public delegate void DatabaseRestoredEvent();
}
