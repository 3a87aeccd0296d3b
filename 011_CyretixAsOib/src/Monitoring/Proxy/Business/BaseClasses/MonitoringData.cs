using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// Base class providing function common to all data contract based business classes 
    /// </summary>
    [Serializable]
    public abstract class MonitoringData : MonitoringBase, IEquatable<MonitoringData>
    {
        #region Constructors

        /// <summary>
        /// Create a new instance of MonitoringData class.
        /// </summary>
        protected MonitoringData(): base()
        {
            // The parameterless path gets an empty data contract so property accessors do not meet
            // a null BaseData. No owner is attached yet.
            BaseData = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData();
        }

        /// <summary>
        /// Create a new instance of MonitoringData class with data contract and MonitoringManager instance.
        /// </summary>
        /// <param name="data"></param>
        protected MonitoringData(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            // The owner lookup reads HostName and CallbackEndpoint from data, so data must not be
            // null here.
            BaseData = data;
            SetOwningInstance(data);
        }

        /// <summary>
        /// The base constructor reads data.HostName before this body runs. A null data therefore
        /// throws before BaseData is assigned.
        /// </summary>
        protected MonitoringData(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, int messageOID)
            : base(messageOID, data.HostName, data.CallbackEndpoint)
        { 
            BaseData = data;
        }
        #endregion

        #region Internal Properties

        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData DataContractBase
        {
            get { return BaseData; }
            private set { BaseData = value; }
        }

        #endregion

        #region Protected Fields

        /// <summary>
        /// The base data contract class
        /// </summary>
        protected Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData BaseData;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns  a data member 'FactoryLayoutPath' belonging to the base data contract class
        /// </summary>
        public string FactoryLayoutPath
        {
            get { return BaseData.Isa95Path; }
            set { BaseData.Isa95Path = value; }
        }

        /// <summary>
        /// Returns data member 'MessageSendTime' belonging to the base data contract class
        /// </summary>
        public DateTime MessageSendTime
        {
            get
            {
                // Only this getter allows for a null BaseData. It returns DateTime.MinValue
                // instead of throwing.
                return BaseData == null ? DateTime.MinValue : BaseData.MonitoringServiceSendTime;
            }
            private set { BaseData.MonitoringServiceSendTime = value; }
        }

        /// <summary>
        /// Returns data member 'HostName' belonging to the base data contract class
        /// </summary>
        internal string HostName
        {
            get { return BaseData.HostName; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var retVal = new System.Text.StringBuilder();
            try
            {
                retVal.AppendFormatSafe("FactoryLayoutPath : {0}, ", FactoryLayoutPath);
                retVal.AppendFormatSafe("MessageSendTime : {0}, ", MessageSendTime);
                retVal.AppendFormatSafe("HostName : {0}, ", HostName);
                retVal.AppendFormatSafe(base.ToString());
            }
            catch
            {
            }
            return retVal.ToString();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the container.
        /// </summary>
        /// <param name="obj">The object to compare to the container.</param>
        /// <returns>
        /// true if the specified object is equal to the container; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any MonitoringData subclass is accepted and the concrete types are not compared. Two
            // different subclasses with the same owner and equal data contracts are equal.
            var b = obj as MonitoringData;
            if (b == null)
                return false;
            return Equals(b);
        }

        /// <summary>
        /// A hash function is a function that returns a numeric value, or hash key, for a specified Object. 
        /// This resulting hash value is the integer used to identify the Object in the hashtable. 
        /// The hash function must return the same hash key when called on the same Object. 
        /// </summary>
        /// <returns>An integer that is used for identification in a hash table.</returns>
        public override int GetHashCode()
        {
            
            // Falls back to the owner-based hash when no data contract is present.
            if (BaseData == null)
                return base.GetHashCode();
            return BaseData.GetHashCode();
        }

        /// <summary>
        ///  Determine if the 2 objects are equal
        /// </summary>
        /// <param name="left">Type, left part of equality comparison</param>
        /// <param name="right">Type, right part of equality comparison</param>
        public static bool operator ==(MonitoringData left, MonitoringData right)
        {
            return Equals(left, right);
        }

        /// <summary>
        ///  Determine if the 2 objects are not equal
        /// </summary>
        /// <param name="left">Type, left part of not equality comparison</param>
        /// <param name="right">Type, right part of not equality comparison</param>
        public static bool operator !=(MonitoringData left, MonitoringData right)
        {
            return !Equals(left, right);
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Initialize the base data contract member.
        /// </summary>
        /// <param name="data"></param>
        protected void InitializeBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            // The owner lookup uses the passed data before it replaces BaseData. An owner that is
            // already set is kept.
            SetOwningInstance(data);
            BaseData = data;
        }



        /// <summary>
        /// Lazily attaches the owning Monitoring for objects whose owner was never set, for example
        /// those built with the parameterless constructor. It does nothing once an owner exists.
        /// </summary>
        protected void CheckAndSetOwningInstance()
        {
            if (MonitoringInstance == null)
            {
                if (BaseData != null)
                {
                    // Both values are required before the manager is asked. Otherwise the failure
                    // is only logged and the owner stays null, so callers must still check
                    // MonitoringInstance.
                    if (!string.IsNullOrEmpty(BaseData.HostName) && !string.IsNullOrEmpty(BaseData.CallbackEndpoint))
                    {
                        // With a non-empty endpoint the manager creates and registers a Monitoring
                        // if none is live. An exception there is rethrown to the caller of this
                        // method.
                        SetOwningInstance(BaseData);

                        if (MonitoringInstance != null)
                            Logger.DoLog(Logger.LogLevel.Info, "CheckAndSetOwningInstance() found null MonitoringInstance, successfully created Monitoring class.");
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "CheckAndSetOwningInstance() found null MonitoringInstance, could NOT create Monitoring class.");
                        }

                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "CheckAndSetOwningInstance() found null MonitoringInstance, could NOT create Monitoring class since BaseData  not filled with HostName and CallbackEndpoint.");
                    }
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "CheckAndSetOwningInstance() found null MonitoringInstance, could NOT create Monitoring class since BaseData  is null.");
                }

            }
        }
        #endregion

        #region IEquatable<T> Members

        /// <summary>
        /// Determine if the 2 objects are equal, inherit from IEquatable
        /// </summary>
        /// <param name="other">MonitoringData, object to compare to the container.</param>
        public bool Equals(MonitoringData other)
        {
            // The owner comparison comes first and also rejects a null other. After that the data
            // contracts must be equal. BaseData must be non-null on this side.
            if (!base.Equals(other))
                return false;
            if (other == null)
                return false;
            return BaseData.Equals(other.BaseData);
        }

        #endregion
    }
}
