/*
 * Marker attribute for methods only, with no data of its own.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class RazorWriteLiteralMethodAttribute : Attribute
  {
  }
}
