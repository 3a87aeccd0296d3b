using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// XAML attribute. Indicates the type that has ItemsSource property and should be treated 
  /// as ItemsControl-derived.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class XamlItemsControlAttribute : Attribute
  {
  }
}
