/*
 * Base for restriction objects that exposes both the obsolete int OID and its long replacement,
 * OID_Long.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    using System;

    using Architecture.Interfaces;

    public interface IRestrictionObjectBase : IObject
    {
        [Obsolete("Please use the new OID_Long property instead.")]
        int OID { get; }

        long OID_Long { get; }
    };
}
