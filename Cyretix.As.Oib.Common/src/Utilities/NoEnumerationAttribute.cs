using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// Indicates that the marked parameter is not enumerted only if method behaviour
  /// depends on parameter being or not being null.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class NoEnumerationAttribute : Attribute
  {
  }
}
