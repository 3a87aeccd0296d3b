using System;
using System.Runtime.InteropServices;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
   #region Interface
  /// <summary>
  /// Object for the configuration element StorageZone
  /// </summary>
    [Guid("F750801C-83BC-4A8C-81B9-F5D5A0B8F854")]
    public interface IStorageZone : IIsa95Base
    {
        /// <summary>
        /// Returns the vector of StorageUnits that belong to this StorageZone.
        /// </summary>
        IVector StorageUnits { get; }

        /// <summary>
        /// Creates a new StorageUnit object and adds it to the StorageUnits
        /// vector.
        /// </summary>
        IStorageUnit CreateNewStorageUnitAndAddToCollection();

    }
   #endregion
}
