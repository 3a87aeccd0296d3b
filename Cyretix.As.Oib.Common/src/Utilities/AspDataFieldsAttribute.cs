using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// ASP.NET attribute. Indicates that a method or property should be treated as ASP.NET data bindable.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
  public sealed class AspDataFieldsAttribute : Attribute
  {
  }
}
