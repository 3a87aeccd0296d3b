using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// XAML attribute. Indicates the property of some BindingBase-derived type, that
  /// is used to bind some item of ItemsControl-derived type. This annotation will
  /// enable the 'Item' completion in XAML editor and ReSharper code completion lists
  /// for properties marked with the annotation.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class XamlItemBindingOfItemsControlAttribute : Attribute
  {
  }
}
