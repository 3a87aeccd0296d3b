using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// ASP.NET attribute. Indicates that a specific attribute is required when a property is used in ASP.NET markup. 
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class AspRequiredAttributeAttribute : Attribute
  {
    /// <summary>
    /// The attribute can be applied several times to a class, once for each attribute name the
    /// markup must supply.
    /// </summary>
    public AspRequiredAttributeAttribute([NotNull] string attribute)
    {
      Attribute = attribute;
    }

    /// <summary>
    /// Gets ASP.NET attribute name
    /// </summary>
    [NotNull] public string Attribute { get; private set; }
  }
}
