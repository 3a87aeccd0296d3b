/*
 * Adds a contract data object (BaseData) to MonitoringBase: the public properties read and write
 * through it, and the owner is resolved from its host name and callback endpoint. When an item was
 * built without an owner, CheckAndSetOwningInstance retries that resolution later and logs the
 * outcome. Equality requires both the same owner and an equal contract object.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    [Serializable()]
    public abstract class MonitoringData : MonitoringBase, IEquatable<MonitoringData>
    {
        /// <summary>
        /// Contract payload behind the properties. Setters change it in place, and MessageSendTime
        /// and GetHashCode check it for null.
        /// </summary>
        protected Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData BaseData;

        /// <summary>
        /// Starts with an empty contract and no owner, so the host name and callback must be filled
        /// in before CheckAndSetOwningInstance can resolve one.
        /// </summary>
        protected MonitoringData()
        {
            BaseData = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData();
        }

        protected MonitoringData(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            BaseData = data;
            SetOwningInstance(data);
        }

        /// <summary>
        /// The base constructor resolves the owner from data before this body runs, so data is
        /// dereferenced first and a null argument fails there.
        /// </summary>
        protected MonitoringData(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, Int32 messageOID)
            : base(messageOID, data.HostName, data.CallbackEndpoint)
        {
            BaseData = data;
        }

        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData DataContractBase
        {
            get { return BaseData; }
            private set { BaseData = value; }
        }

        public String FactoryLayoutPath
        {
            get { return BaseData.Isa95Path; }
            set { BaseData.Isa95Path = value; }
        }

        public DateTime MessageSendTime
        {
            get
            {
                if (BaseData != null)
                {
                    return BaseData.MonitoringServiceSendTime;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            private set { BaseData.MonitoringServiceSendTime = value; }
        }

        internal String HostName
        {
            get { return BaseData.HostName; }
        }

        #region object
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("FactoryLayoutPath : {0}, ", FactoryLayoutPath);

                sb.AppendFormatSafe("MessageSendTime : {0}, ", MessageSendTime);

                sb.AppendFormatSafe("HostName : {0}, ", HostName);

                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // Ignored on purpose
            }

            return sb.ToString();
        }

        /// <summary>
        /// Accepts any MonitoringData through an as-cast, so unlike the base override it does not
        /// require the same runtime type. An argument that is not a MonitoringData gives false.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            MonitoringData objAsMonitoringData = obj as MonitoringData;
            if (ReferenceEquals(objAsMonitoringData, null))
            {
                return false;
            }

            return Equals(objAsMonitoringData);
        }

        /// <summary>
        /// Hashes the contract object when there is one, which agrees with Equals requiring equal
        /// contracts; otherwise it falls back to the owner's hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            if (BaseData == null)
            {
                return base.GetHashCode();
            }

            return BaseData.GetHashCode();
        }

        public static Boolean operator ==(MonitoringData left, MonitoringData right)
        {
            return Object.Equals(left, right);
        }

        public static Boolean operator !=(MonitoringData left, MonitoringData right)
        {

            return !Object.Equals(left, right);
        }
        #endregion

        /// <summary>
        /// Resolves the owner from data before storing data; an owner that is already set is kept.
        /// </summary>
        protected void InitializeBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            SetOwningInstance(data);
            BaseData = data;
        }

        /// <summary>
        /// Lazy repair used by the Station getters. It only acts when no owner is set and needs
        /// both host name and callback endpoint to be non-empty. It logs Info on success or Warn
        /// for each failing case, and never reports failure to the caller.
        /// </summary>
        protected void CheckAndSetOwningInstance()
        {
            if (MonitoringInstance == null)
            {
                if (BaseData != null)
                {
                    if (!String.IsNullOrEmpty(BaseData.HostName) && !String.IsNullOrEmpty(BaseData.CallbackEndpoint))
                    {
                        SetOwningInstance(BaseData);
                        if (MonitoringInstance != null)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "CheckAndSetOwningInstance() found null MonitoringInstance, successfully created Monitoring class.");
                        }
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

        #region Implementation of IEquatable<MonitoringData>

        /// <summary>
        /// Calls the MonitoringBase overload first, so the owners must match, and then compares the
        /// contracts. For example, the same owner with different contract objects yields false.
        /// </summary>
        public Boolean Equals(MonitoringData other)
        {
            if (!base.Equals(other))
                return false;
            if (other == null)
                return false;
            return BaseData.Equals(other.BaseData);
        }
        #endregion
    }
}
