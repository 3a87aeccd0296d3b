using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// Indicates the condition parameter of the assertion method. The method
  /// itself should be marked by [AssertionMethod] attribute. The mandatory argument of
  /// the attribute is the assertion type.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AssertionConditionAttribute : Attribute
  {
    /// <summary>
    /// The condition type is set once here and cannot be changed from outside the attribute.
    /// </summary>
    public AssertionConditionAttribute([NotNull] AssertionConditionType conditionType)
    {
      ConditionType = conditionType;
    }

    [NotNull] public AssertionConditionType ConditionType { get; private set; }
  }
}
