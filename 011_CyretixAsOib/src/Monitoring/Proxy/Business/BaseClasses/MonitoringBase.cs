using System;
using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// This is the abstract base class for all monitoring related classes, holds base classes for all those business classes
    /// </summary>
    [Serializable]
    public abstract class MonitoringBase : IEquatable<MonitoringBase>
    {
        #region Private Fields

        /// <summary>
        /// The owning Monitoring connection. At this level it is the only input to equality and
        /// hash code.
        /// </summary>
        private Architecture.Objects.Monitoring _owningInstance;
        #endregion

        #region Protected Properties

        /// <summary>
        /// MessageOid for each message has been added newly to support monitoring logging  
        /// </summary>
        public int MessageOID { get; private set; }


        /// <summary>
        /// Returns Monitoring class
        /// </summary>
        public Architecture.Objects.Monitoring MonitoringInstance
        {
            get { return _owningInstance; }
            private set { _owningInstance=value;}
        }
        #endregion
 
        #region Protected Abstract Methods

        /// <summary>
        /// Create a new instance of MonitoringBase class.
        /// </summary>
        protected MonitoringBase()
        {

        }

        internal MonitoringBase(Architecture.Objects.Monitoring owningInstance)
        {
            _owningInstance = owningInstance;
        }

        /// <summary>
        /// MessageOID is set only by these constructors. The parameterless constructor leaves it at
        /// 0.
        /// </summary>
        internal MonitoringBase(int messageOID, Architecture.Objects.Monitoring owningInstance)
        {            
            MessageOID = messageOID;
            _owningInstance = owningInstance;
        }

        /// <summary>
        /// Resolves the owner through the manager registry. The registry returns null for an empty
        /// host name and may create and register a new Monitoring.
        /// </summary>
        internal MonitoringBase(int messageOID, string hostName, string callBack)
        {
            MessageOID = messageOID;
            _owningInstance = MonitoringManager.GetOrCreateInstance(hostName, callBack);
        }

        #endregion

        /// <summary>
        /// Each individual business class derived from MonitoringBase hase to implement this method,
        /// actually 'OnInitialize()' is a factor method. The method will create a data contract class 
        /// derived from MonitoringData class
        /// </summary> 
        protected abstract void OnInitialize(object data);

        #region Public Methods

        /// <summary>
        /// Determines whether the specified object is equal to the container.
        /// </summary>
        /// <param name="obj">The object to compare to the container.</param>
        /// <returns>
        /// true if the specified object is equal to the container; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((MonitoringBase)obj);
        }

        /// <summary>
        /// A hash function is a function that returns a numeric value, or hash key, for a specified Object. 
        /// This resulting hash value is the integer used to identify the Object in the hashtable. 
        /// The hash function must return the same hash key when called on the same Object. 
        /// </summary>
        /// <returns>An integer that is used for identification in a hash table.</returns>
        public override int GetHashCode()
        {
            // The hash depends only on the owner, matching Equals(MonitoringBase). All instances
            // without an owner hash to 0.
            return (_owningInstance != null ? _owningInstance.GetHashCode() : 0);
        }

        /// <summary>
        /// Determine if the 2 parameters are equal
        /// </summary>
        /// <param name="left">MonitoringBase, left part of equality comparison</param>
        /// <param name="right">MonitoringBase, right part of equality comparison</param>
        public static bool operator ==(MonitoringBase left, MonitoringBase right)
        {
            // Static object.Equals handles null on either side, then calls the virtual
            // Equals(object) of the left operand.
            return Equals(left, right);
        }

        /// <summary>
        /// Determine if the 2 parameters are not equal
        /// </summary>
        /// <param name="left">MonitoringBase, left part of not equality comparison</param>
        /// <param name="right">MonitoringBase, right part of not equality comparison</param>
        public static bool operator !=(MonitoringBase left, MonitoringBase right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var retVal = new System.Text.StringBuilder();
            try
            {
                retVal.AppendFormatSafe("MessageOID: {0}", MessageOID);
             }
            catch
            {
            }
            return retVal.ToString();
        }

        #endregion

        #region Internal Methods

        
        /// <summary>
        /// The owner is set before OnInitialize, so the derived factory code can already use
        /// MonitoringInstance.
        /// </summary>
        internal void Initialize(object data, Architecture.Objects.Monitoring owningInstance)
        {
            _owningInstance = owningInstance;
            OnInitialize(data);
        }

        internal void Initialize(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            // The owner is resolved first so OnInitialize can rely on it.
            SetOwningInstance(data);
            OnInitialize(data);
        }

        /// <summary>
        /// An owner that is already set is kept. The owner is filled from the data contract's
        /// HostName and CallbackEndpoint only when none exists. data must not be null when no owner
        /// is set.
        /// </summary>
        internal void SetOwningInstance(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            if (_owningInstance == null)
            {
                _owningInstance = MonitoringManager.GetOrCreateInstance(data.HostName, data.CallbackEndpoint);
            }
        }

        internal void Initialize(MonitoringBase monitoringBase, Architecture.Objects.Monitoring owningInstance)
        {
            _owningInstance = owningInstance;
            OnInitialize(monitoringBase);
        }

        #endregion

        #region Implementation of IEquatable<Type>

        /// <summary>
        ///  Determine if the 2 objects are equal
        /// </summary>
        /// <param name="other">MonitoringBase, object to compare to the container.</param>
        /// <returns></returns>
        public bool Equals(MonitoringBase other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Two objects with the same owning Monitoring are equal here whatever their data.
            // MonitoringData adds a data comparison on top.
            return Equals(other._owningInstance, _owningInstance);
        }
        #endregion
    }
}
