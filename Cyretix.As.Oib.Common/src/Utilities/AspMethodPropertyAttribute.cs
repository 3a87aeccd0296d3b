using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// ASP.NET attribute. Indicates that a method or property should be treated 
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class AspMethodPropertyAttribute : Attribute
  {
  }
}
