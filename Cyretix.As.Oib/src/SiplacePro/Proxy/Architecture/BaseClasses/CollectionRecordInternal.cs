/*
 * Gives collection records of every value type a common non-generic base, so their record id can
 * be reassigned without knowing the type.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{

    #region Using

    using System;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

    [Serializable]
    public abstract class CollectionRecordInternal
    {
        /// <summary>
        /// CollectionRecordBase stores the new id and, when its server parent is a named object,
        /// updates that object's sub-object entry.
        /// </summary>
        internal abstract void UpdateRecordId(long nRecordId);

    }
}
