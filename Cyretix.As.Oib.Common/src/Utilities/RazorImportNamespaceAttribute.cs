/*
 * Assembly-level and repeatable; each instance records one namespace name, fixed at construction.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class RazorImportNamespaceAttribute : Attribute
  {
    public RazorImportNamespaceAttribute([NotNull] string name)
    {
      Name = name;
    }

    [NotNull] public string Name { get; private set; }
  }
}
