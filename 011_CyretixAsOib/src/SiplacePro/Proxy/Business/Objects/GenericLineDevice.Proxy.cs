/*
 * Supplies the hand-written parts of the device proxy that the generated members call. These are
 * the three business-rule hooks that run after IP-address, size and offset changes have been
 * committed, and the deserialization callback that reattaches a deserialized instance to a
 * session.
 */
using System;

using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using System.Runtime.Serialization;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [ProxyArchAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class GenericLineDevice : ProxyArchBase.ServerObjectBase, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
    {
        /// <summary>
        /// Reloads with non-default business rule handling. 
        /// </summary>
        /// <param name="newVal"></param>
        private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
        {
            // newVal is not used; the hook calls BusinessRuleReload whatever value was written.
            BusinessRuleReload();
        }

        /// <summary>
        /// Reloads with non-default business rule handling. 
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        /// <param name="dZ"></param>
        private void OnSetSizeBusinessRuleCheck( double dX,  double dY,  double dZ)
        {
            // The three sizes are not used; only BusinessRuleReload is called.
            BusinessRuleReload();
        }

        /// <summary>
        /// Reloads with non-default business rule handling. 
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        /// <param name="dZ"></param>
        private void OnSetOffsetZeroPointBusinessRuleCheck( double dX,  double dY,  double dZ)
        {
            // Same for the offsets: the arguments are ignored and BusinessRuleReload is called.
            BusinessRuleReload();
        }

        #region IDeserializationCallback Members
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from Session.InitializingSessionForDeserialization and is set
            // first, because the cache registration below reads _session.
            SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the session's static object cache, keyed by OID;
            // a null session skips registration.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Parent links are restored last, once the session is in place.
            SetParentsAfterDeserialization();
        }

        #endregion
    }
}
