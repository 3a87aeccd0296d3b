using System;

namespace Cyretix.As.Oib.Common.Utilities
{
  /// <summary>
  /// Indicates that the marked method is LINQ method - does not enumerate collection but instead
  /// provides deferred query. 
  /// Special value if method is also tunneling underlying query or IEnumerable (examples: ConcatList&lt;T> or UnionList&lt;T>, 
  /// but not MergeList&lt;T> - does enumeration). This info required by 
  /// FullCodeFeatures inspections to count references inside such LINQ methods
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class LinqTunnelAttribute : Attribute
  {
  }
}
