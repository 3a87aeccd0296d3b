/*
 * Marker attribute allowed on any kind of program element; it carries no data.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  [AttributeUsage(AttributeTargets.All)]
  public sealed class NoReorder : Attribute
  {
  }
}
