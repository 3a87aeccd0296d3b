namespace Cyretix.As.Oib.Common.Utilities
{
  using System;

  /// <summary>
  /// The exception that is thrown when a sae file information could not be processed correctly. 
  /// </summary>
  public sealed class HashInformationException : Exception
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public HashInformationException()
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="message">The exception message</param>
    public HashInformationException(String message)
      : base(message)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="message">The exception message</param>
    /// <param name="innerException">The inner exception</param>
    public HashInformationException(String message, Exception innerException)
      : base(message, innerException)
    {
    }
  
  }
}
