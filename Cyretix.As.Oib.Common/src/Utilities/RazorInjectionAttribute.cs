/*
 * Assembly-level and repeatable; each instance records a type name and a field name as two
 * strings, set in the constructor and read-only to other code.
 */
using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class RazorInjectionAttribute : Attribute
  {
    public RazorInjectionAttribute([NotNull] string type, [NotNull] string fieldName)
    {
      Type = type;
      FieldName = fieldName;
    }

    [NotNull] public string Type { get; private set; }
    [NotNull] public string FieldName { get; private set; }
  }
}
