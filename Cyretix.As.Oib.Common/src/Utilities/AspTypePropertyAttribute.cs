using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// ASP.NET attribute. Indicates that a property is a data bindable.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class AspTypePropertyAttribute : Attribute
  {
    /// <summary>
    /// The flag is stored as given and cannot be changed after construction.
    /// </summary>
    public AspTypePropertyAttribute(bool createConstructorReferences)
    {
      CreateConstructorReferences = createConstructorReferences;
    }

    public bool CreateConstructorReferences { get; private set; }
  }
}
