namespace Cyretix.As.Oib.UserManagement.Extensions
{
    /// <summary>
    /// The logger that the user management hands to each authentication plug-in when it
    /// initializes it.
    /// </summary>
    public interface ILogger
    {
    }
}
