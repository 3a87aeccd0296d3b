/*
 * Marker attribute for properties only; it carries no data of its own.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class RazorLayoutAttribute : Attribute
  {
  }
}
