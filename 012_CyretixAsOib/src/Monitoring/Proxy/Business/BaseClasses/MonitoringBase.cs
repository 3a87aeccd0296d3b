/*
 * Root of the monitoring data hierarchy: it tags each item with a message id and ties it to an
 * owning Monitoring instance, which is either passed in or obtained from
 * MonitoringManager.GetOrCreateInstance by host name and callback endpoint. The Initialize
 * overloads assign that owner first and then call the abstract OnInitialize hook, so a subclass
 * already has its owner while it loads data. Equality and hashing look only at the owning
 * instance, not at the message id.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    [Serializable()]
    public abstract class MonitoringBase : IEquatable<MonitoringBase>
    {
        /// <summary>
        /// Owner of this item; it stays null after the protected constructor until an Initialize or
        /// SetOwningInstance call fills it.
        /// </summary>
        private Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring _owningInstance;

        protected MonitoringBase()
        {
        }

        internal MonitoringBase(Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance)
        {
            this._owningInstance = owningInstance;
        }

        internal MonitoringBase(Int32 messageOID, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance)
        {
            MessageOID = messageOID;
            this._owningInstance = owningInstance;
        }

        internal MonitoringBase(Int32 messageOID, String hostName, String callBack)
        {
            MessageOID = messageOID;
            // Resolves the owner through MonitoringManager, so this item gets whatever instance
            // the manager hands out for this host name and callback pair.
            this._owningInstance = MonitoringManager.GetOrCreateInstance(hostName, callBack);
        }

        public Int32 MessageOID { get; private set; }

        public Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring MonitoringInstance { get { return _owningInstance; } private set { _owningInstance = value; } }

        /// <summary>
        /// Each Initialize overload calls this hook after assigning the owner. The argument is
        /// either a contract data object or another MonitoringBase, so overrides must handle
        /// whichever type they receive.
        /// </summary>
        protected abstract void OnInitialize(Object data);

        #region object

        public override Boolean Equals(Object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Both objects must have the same runtime type.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((MonitoringBase)obj);
        }

        /// <summary>
        /// The hash comes from the owner alone, which matches Equals; items without an owner all
        /// hash to 0.
        /// </summary>
        public override Int32 GetHashCode()
        {
            if (_owningInstance == null)
            {
                return 0;
            }

            return _owningInstance.GetHashCode();
        }

        public static Boolean operator ==(MonitoringBase left, MonitoringBase right)
        {
            return Object.Equals(left, right);
        }

        public static Boolean operator !=(MonitoringBase left, MonitoringBase right)
        {
            return !Object.Equals(left, right);
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MessageOID: {0}", MessageOID);
            }
            catch (Exception)
            {
                // Ignored on purpose
            }

            return sb.ToString();
        }
        #endregion

        internal void Initialize(Object data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance)
        {
            _owningInstance = owningInstance;
            OnInitialize(data);
        }

        internal void Initialize(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            SetOwningInstance(data);
            OnInitialize(data);
        }

        /// <summary>
        /// An existing owner is kept, and one is only resolved when none is set. Data must not be
        /// null, because its host name and callback endpoint are read.
        /// </summary>
        internal void SetOwningInstance(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            if (_owningInstance == null)
            {
                _owningInstance = MonitoringManager.GetOrCreateInstance(data.HostName, data.CallbackEndpoint);
            }
        }

        internal void Initialize(MonitoringBase monitoringBase, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance)
        {
            _owningInstance = owningInstance;
            OnInitialize(monitoringBase);
        }

        #region Implementation of IEquatable<MonitoringBase>

        /// <summary>
        /// Two items are equal when Object.Equals finds the same owning instance. Message ids are
        /// ignored, so ids 5 and 9 under one owner compare equal here.
        /// </summary>
        public Boolean Equals(MonitoringBase other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Object.Equals(other._owningInstance, _owningInstance);
        }
        #endregion
    }
}
