using System;
using System.Threading;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock.Utilities
{
  /// <summary>
  /// Utilities
  /// </summary>
  public static class TestUtilities
  {
    /// <summary>
    /// Waits for specified timeout, throwing if an error occurs.
    /// </summary>
    /// <param name="timeout">Timeout in milliseconds</param>
    /// <param name="errorMessage">Error message in case function doesn't return result indicating success</param>
    /// <param name="code">Function to execute in each iteration. Should return true if success, false otherwise</param>
    public static void WaitFor(int timeout, string errorMessage, Func<bool> code)
    {
      WaitFor(timeout, code, errorMessage);
    }

    /// <summary>
    /// Waits for specified timeout, throwing if an error occurs.
    /// </summary>
    /// <param name="timeout">Timeout in milliseconds</param>
    /// <param name="code">Function to execute in each iteration. Should return true if success, false otherwise</param>
    /// <param name="errorMessage">Error message in case function doesn't return result indicating success</param>
    /// <param name="args">Arguments for error message</param>
    public static void WaitFor(int timeout, Func<bool> code, string errorMessage, params object[] args)
    {
      if (code == null)
      {
        return;
      }

      // The deadline uses UTC so local clock changes do not stretch or shorten the wait.
      DateTime dtLimit = DateTime.UtcNow.AddMilliseconds(timeout);

      // The condition is polled every 250 ms, so success can be noticed up to 250 ms late and a
      // timeout at or below zero throws without calling code.
      while (DateTime.UtcNow < dtLimit)
      {
        if (code())
        {
          return;
        }

        Thread.Sleep(250);
      }

      // Timeout, throw error.
      throw new Exception(DateTime.UtcNow.ToString("HH:mm:ss.fffff") + ": " + String.Format(errorMessage, args));
    }
  }
}
