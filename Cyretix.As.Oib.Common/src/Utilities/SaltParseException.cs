namespace Cyretix.As.Oib.Common.Utilities
{
  using System;

  /// <summary>
  /// The exception that is thrown when an invalid salt is passed to GenerateSalt
  /// </summary>
  public class SaltParseException : Exception
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public SaltParseException()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="message">The exception message</param>
    public SaltParseException(string message)
      : base(message)
    {
    }

    /// <summary>
    /// Wraps the underlying parse failure so the cause of the bad salt stays reachable through
    /// InnerException.
    /// </summary>
    public SaltParseException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

  }
}
