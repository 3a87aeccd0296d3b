using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// Alternative to AspMvcPattern
  /// Indicates that the marked parameter is regular expression pattern
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class RegexPatternAttribute : Attribute
  {
  }
}
