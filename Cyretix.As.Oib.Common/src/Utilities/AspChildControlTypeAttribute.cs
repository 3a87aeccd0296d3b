using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// ASP.NET attribute. Associates a child tag name with a control type.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class AspChildControlTypeAttribute : Attribute
  {
    /// <summary>
    /// The attribute can be applied several times, so one class can map several child tag names to
    /// control types.
    /// </summary>
    public AspChildControlTypeAttribute([NotNull] string tagName, [NotNull] Type controlType)
    {
      TagName = tagName;
      ControlType = controlType;
    }

    /// <summary>
    /// Gets ASP.NET child tag name
    /// </summary>
    [NotNull] public string TagName { get; private set; }

    /// <summary>
    /// Control type that child tags named TagName map to.
    /// </summary>
    [NotNull] public Type ControlType { get; private set; }
  }
}
