using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    using Monitoring = Architecture.Objects.Monitoring;

    /// <summary>
    /// Base class of Data Contract classes in Proxy
    /// </summary>
    [Serializable]
    public abstract class MonitoringBase : IEquatable<MonitoringBase>
    {
        /// <summary>
        /// Shared per host through MonitoringManager; equality and hash codes on this level depend
        /// only on this reference.
        /// </summary>
        private Monitoring _owningInstance;

        /// <summary>
        /// MUST be called when a property belonging to a derived class needs to be initialized
        /// </summary>
        /// <param name="data">Monitoring data</param>
        protected abstract void OnInitialize(object data);

        /// <summary>
        /// Creates an instance of the <see cref="MonitoringBase"/> class.
        /// </summary>
        protected MonitoringBase()
        {
        }

        internal MonitoringBase(Monitoring owningInstance)
        {
            MonitoringInstance = owningInstance;
        }

        /// <summary>
        /// Creates an instance of the <see cref="MonitoringBase"/> class.
        /// </summary>
        /// <param name="messageOID">Unique message id (Notify Id from WSN l.2)</param>
        /// <param name="owningInstance">The kernel instance that holds the reference to the actual <see cref="Monitoring"/></param>
        internal MonitoringBase(int messageOID, Monitoring owningInstance)
        {
            MessageOID = messageOID;
            MonitoringInstance = owningInstance;
        }

        /// <summary>
        /// Creates an instance of the <see cref="MonitoringBase"/> class.
        /// </summary>
        /// <param name="messageOID">Unique ID for messages sent by the service</param>
        /// <param name="hostName">Name of the host</param>
        /// <param name="callBack">Callback endpoint</param>
        [Obsolete]
        internal MonitoringBase(int messageOID, string hostName, string callBack)
        {
            MessageOID = messageOID;
            // Passes false for alwaysCheckCoreConnection; an instance already registered for the
            // host is reused whatever its setting.
            MonitoringInstance = MonitoringManager.GetOrCreateInstance(hostName, callBack, false);
        }

        /// <summary>
        /// Creates an instance of the <see cref="MonitoringBase"/> class.
        /// </summary>
        /// <param name="messageOID">Unique ID for messages sent by the service</param>
        internal MonitoringBase(int messageOID)
        {
            MessageOID = messageOID;
        }

        /// <summary>
        /// Gets the unique ID of the associated message sent by monitoring
        /// </summary>
        public int MessageOID
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the <see cref="Monitoring"/> instance which owns this <see cref="MonitoringBase"/>.
        /// <remarks>
        /// <para>In case of datacontract/event type classes this property will hold a reference to the single instance of the <see cref="Monitoring"/> class, which is
        /// responsible for</para>
        /// <para><list type="bullet">
        /// <item>manage existing subscriptions to the adapter</item>
        /// <item>management of connection states</item>
        /// <item>distribution of incoming events/data to the client registered callbacks</item>
        /// </list></para>
        /// <para>In case of factory layout and/or business classes  this property will hold a reference to the single instance of the <see cref="Monitoring"/> class, which is
        /// </para>
        /// </remarks>
        /// </summary>
        public Monitoring MonitoringInstance
        {
            get { return _owningInstance; }
            private set { _owningInstance = value; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="MonitoringBase"/>.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="MonitoringBase"/>.</param>
        /// <returns>
        ///     <b>true</b> if the specified <see cref="System.Object"/> is equal to the current
        ///     <see cref="MonitoringBase"/>; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj is null)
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
        /// Serves as a hash function for <see cref="MonitoringBase"/> objects.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="MonitoringBase"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Instances without an owner all hash to 0; this stays consistent with Equals, which
            // then compares null with null.
            if (MonitoringInstance == null)
            {
                return 0;
            }
            return MonitoringInstance.GetHashCode();
        }

        /// <summary>
        /// Defines the equals (==) operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(MonitoringBase left, MonitoringBase right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Defines the not equals operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(MonitoringBase left, MonitoringBase right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current <see cref="MonitoringBase"/>
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="MonitoringBase"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1031: DoNotCatchGeneralExceptionTypes", Justification = "Cannot propagate exception: This is ToString()")]
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MessageOID: {0}", MessageOID);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
                // Catch possible exception and ignore this.
            }
            return sb.ToString();
        }

        /// <summary>
        /// Initializes this <see cref="MonitoringData"/> instance from the specified <paramref name="data"/> object.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="owningInstance">The owning instance.</param>
        internal void Initialize(object data, Monitoring owningInstance)
        {
            MonitoringInstance = owningInstance;
            // The owner is assigned first so OnInitialize in a derived class can already use
            // MonitoringInstance.
            OnInitialize(data);
        }

        internal void Initialize(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            // The owner is resolved from the contract's host and endpoint before OnInitialize
            // runs, for the same reason.
            SetOwningInstance(data);

            OnInitialize(data);
        }

        internal void SetOwningInstance(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            // An owner that is already set is never replaced here, even if data names another
            // host.
            if (MonitoringInstance == null)
            {
                // With secure endpoints, a client certificate or no plain callback endpoint,
                // BestCallbackEndpoint is used; otherwise the plain CallbackEndpoint. An empty
                // host name makes GetOrCreateInstance return null, which leaves the owner null.
                if (Monitoring.UseSecureEndpointsWhenConnectingToAdapter || ProxyEndpointHelper.ClientSecurityParameters.UseCertificate
                    || string.IsNullOrEmpty(data.CallbackEndpoint))
                {
                    MonitoringInstance = MonitoringManager.GetOrCreateInstance(data.HostName, data.BestCallbackEndpoint, false);
                }
                else
                {
                    MonitoringInstance = MonitoringManager.GetOrCreateInstance(data.HostName, data.CallbackEndpoint, false);

                }
            }
        }

        /// <summary>
        /// Initialize from another business object, used when enumerating a subscription.
        /// </summary>
        internal void Initialize(MonitoringBase monitoringBase, Monitoring owningInstance)
        {
            MonitoringInstance = owningInstance;
            OnInitialize(monitoringBase);
        }

        /// <summary>
        ///     Indicates whether the current <see cref="MonitoringBase"/> is equal to another
        ///     <see cref="MonitoringBase"/>.
        /// </summary>
        /// <returns>
        ///     <b>true</b> if the current  <see cref="MonitoringBase"/> is equal to the other parameter;
        ///     otherwise, <b>false</b>.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(MonitoringBase other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two objects count as equal here when they share the same owning Monitoring instance,
            // i.e. the same host.
            return object.Equals(other.MonitoringInstance, MonitoringInstance);
        }
    }
}
