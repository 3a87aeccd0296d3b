using System;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Specifies types of a collection access.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// Includes the ModifyExistingContent bit, so it equals 6, and a test for
        /// ModifyExistingContent also matches UpdatedContent.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }
}
