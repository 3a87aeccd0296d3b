using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    #region Interface
    /// <summary>
  /// Container for Isa95Objects with some usefull methods
  /// </summary>
  [Guid("0A2A538D-D0C7-4CEA-A343-F4F215A3B20C")]
  public interface IVector: IList
  {
    /// <summary>
    /// return IEnumerator
    /// </summary>
    IEnumerator GetEnumerator();

    /// <summary>
    /// can be used to search an item in the collection
    /// </summary>
    /// <param name="item">item to search for</param>
    /// <returns>the index of the item if item was found. -1 if item was not found</returns>
    int IndexOf(Object item);


    /// <summary>
    /// Returns the index at which the value was inserted, as IList.Add does.
    /// </summary>
    int Add(Object value);

    /// <summary>
    /// Removes every item but keeps the vector itself, so callers holding a reference to it see it
    /// empty.
    /// </summary>
    void Clear();

    /// <summary>
    /// Indexes are zero-based; every item after the removed one moves down by one place.
    /// </summary>
    void RemoveAt(int index);

    /// <summary>
    /// Swaps 2 items
    /// </summary>
    void Swap(int nKey1, int nKey2);

    /// <summary>
    /// Moves 2 items
    /// </summary>
    void Move(int nKeyFrom, int nKeyTo);
    /// <summary>
    /// Gets and sets the item
    /// </summary>
    object this[int index] { get;set; }

      /// <summary>
      /// Count of items
      /// </summary>
      int Count { get; }

      /// <summary>
      /// which contains the items
      /// </summary>
      /// <remarks>
      /// the object can be casted to following types:
      /// - IIsa95Base
      /// - IModel
      /// - IOIBComponent
      /// - IFinder
      /// - IPinType
      /// - ITreeParameter
      /// </remarks>
      object ParentObject { get; }

  }
  #endregion
}
