using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// Indicates that the method is contained a Debug.Assert evaluating given arguments as asserted. <br/>
  /// Method should be preceded with Conditional attribute with "DEBUG" parameter to work correctly. <br/>
  /// <example><code>
  /// [Conditional("DEBUG"), AssertionMethod]
  /// public void MyAssert(object param)
  /// </code>
  /// </example>
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class AssertionMethodAttribute : Attribute
  {
  }
}
