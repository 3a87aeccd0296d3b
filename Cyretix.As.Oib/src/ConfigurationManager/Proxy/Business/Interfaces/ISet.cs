namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Summary description for ISet.
    /// </summary>
    [Guid("65D93EBE-3FB1-44d0-B296-763EE51CCFDD")]
    public interface ISet
    {
		/// <summary>
		/// Method adds the given key to the set.<br></br>
		/// If the key already exists it will not modify the containing key.
		/// </summary>
		/// <param name="key">Key to be added</param>
		/// <returns>true if added else false</returns>
		bool Add(object key);

		/// <summary>
		/// Method adds the entire collection a member key by key
		/// </summary>
		/// <param name="coll">Collection to add</param>
		/// <returns>true if set has changed</returns>
		bool AddAll(ICollection coll);

		/// <summary>
		/// Indicator method to test for the existance of a specific element.
		/// </summary>
		/// <param name="element">Specific element</param>
		/// <returns>true if found else false</returns>
		bool Contains(object element);

		/// <summary>
		/// Indicator method to test if a collection is a subset of this one.
		/// </summary>
		/// <param name="coll">Collection to compare against</param>
		/// <returns>true if subset else false</returns>
		bool ContainsAll(ICollection coll);

		/// <summary>
		/// Method removes all elements from the set.
		/// </summary>
		void Clear();

		/// <summary>
 		/// Method removes all elements of the given list from this set.
		/// </summary>
		/// <param name="coll">Collection with the elements to remove from this set</param>
		/// <returns>true if at least one element was removed</returns>
		bool RemoveAll(ICollection coll);


		/// <summary>
		/// Method removes the given key from the set.
		/// </summary>
		/// <param name="key">Key to remove</param>
		/// <returns>true if the key was removed else false</returns>
		bool Remove(object key);


		/// <summary>
		/// Method tests if the set is empty.
		/// </summary>
		/// <returns>true if empty else false</returns>
		bool IsEmpty { get; }


		/// <summary>
		/// Method returns the number of elements in the set.
		/// </summary>
		/// <returns>amount of elements in the set</returns>
		int Count { get; }
    }
}
