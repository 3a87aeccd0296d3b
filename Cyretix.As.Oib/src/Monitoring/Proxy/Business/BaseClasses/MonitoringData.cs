using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    using Monitoring = Architecture.Objects.Monitoring;

    /// <summary>
    ///     Base class of Data Contract classes in Proxy
    /// </summary>
    [Serializable]
    public abstract class MonitoringData : MonitoringBase, IEquatable<MonitoringData>
    {
        /// <summary>
        /// The underlying data contract
        /// </summary>
        protected Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData BaseData;

        /// <summary>
        ///     Creates an instance of the <see cref="MonitoringData" /> class.
        /// </summary>
        protected MonitoringData()
        {
            // The parameterless constructor never leaves BaseData null, so member access on it is
            // only at risk after a null is passed in.
            BaseData = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData();
        }

        /// <summary>
        ///     Creates an instance of the <see cref="MonitoringData" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        protected MonitoringData(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            BaseData = data;

            // BaseData is assigned before the owner is resolved, but the owner is taken from the
            // argument, so data must not be null here.
            SetOwningInstance(data);
        }

        /// <summary>
        ///     Creates an instance of the <see cref="MonitoringData" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="messageOID">Unique ID for messages sent by the service.</param>
        protected MonitoringData(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, int messageOID)
            : base(messageOID)
        {
            BaseData = data;

            SetOwningInstance(data);
        }

        /// <summary>
        /// Gets or sets the underlying data that is part of the DataContract
        /// </summary>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData DataContractBase
        {
            get { return BaseData; }
            private set { BaseData = value; }
        }

        /// <summary>
        ///     Gets or sets the string representing the factory layout path to the equipment which sent this data.
        /// </summary>
        public string FactoryLayoutPath
        {
            get { return BaseData.Isa95Path; }
            set { BaseData.Isa95Path = value; }
        }

        /// <summary>
        /// Gets or sets the message send time.
        /// <remarks>
        /// Time of message's arrival at the adapter service.
        /// </remarks>
        /// </summary>
        public DateTime MessageSendTime
        {
            // The only accessor that guards against a null BaseData: it returns DateTime.MinValue,
            // while the others throw NullReferenceException.
            get { return BaseData?.MonitoringServiceSendTime ?? DateTime.MinValue; }
            private set { BaseData.MonitoringServiceSendTime = value; }
        }

        internal string HostName
        {
            get { return BaseData.HostName; }
        }

        /// <summary>
        ///     Returns a <see cref="string" /> that represents the current <see cref="MonitoringData" />
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that represents the current <see cref="MonitoringData" />.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1031: DoNotCatchGeneralExceptionTypes", Justification = "Cannot propagate exception: This is ToString()")]
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("FactoryLayoutPath : {0}, ", FactoryLayoutPath);
                sb.AppendFormatSafe("MessageSendTime : {0}, ", MessageSendTime);
                sb.AppendFormatSafe("HostName : {0}, ", HostName);
                sb.AppendFormatSafe("CallbackEndpoint : {0}, ", BaseData?.BestCallbackEndpoint);
                sb.AppendFormatSafe(base.ToString());
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
                // Catch possible exception and ignore this.
            }
            return sb.ToString();
        }

        /// <summary>
        ///     Determines whether the specified <see cref="System.Object" /> is equal to the current
        ///     <see cref="MonitoringData" />.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with the current <see cref="MonitoringData" />.</param>
        /// <returns>
        ///     <b>true</b> if the specified <see cref="System.Object" /> is equal to the current
        ///     <see cref="MonitoringData" />; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Any derived type is accepted here, so a StationBase and a RecipeBase can compare
            // equal if their owner and BaseData are equal.
            var other = obj as MonitoringData;
            if (other is null)
            {
                return false;
            }
            return Equals(other);
        }

        /// <summary>
        ///     Serves as a hash function for <see cref="MonitoringData" /> objects.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="MonitoringData" />.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes BaseData instead of the owner that base equality uses; equal objects still
            // agree, because Equals also requires equal BaseData.
            if (BaseData == null)
            {
                return base.GetHashCode();
            }
            else
            {
                return BaseData.GetHashCode();
            }
        }

        /// <summary>
        ///     Defines the equals (==) operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        ///     The result of the operator.
        /// </returns>
        public static bool operator ==(MonitoringData left, MonitoringData right)
        {
            return Equals(left, right);
        }

        /// <summary>
        ///     Defines the not equals operator.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        ///     The result of the operator.
        /// </returns>
        public static bool operator !=(MonitoringData left, MonitoringData right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Initializes this instance from the data contract
        /// </summary>
        /// <param name="data">Data contract</param>
        protected void InitializeBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
        {
            SetOwningInstance(data);
            // Here the owner is resolved before BaseData is replaced, the reverse order of the
            // constructors; SetOwningInstance reads only its argument.
            BaseData = data;
        }

        protected void CheckAndSetOwningInstance()
        {
            // HACK For some reasons sometimes - especially after disposing the Machine-instance- there is no
            // owning monitoring instance
            if (MonitoringInstance == null)
            {
                if (BaseData != null)
                {
                    if (!string.IsNullOrEmpty(BaseData.HostName))
                    {
                        // Same endpoint choice as SetOwningInstance. No attempt is made when
                        // neither usable endpoint is present, which only leads to the warning
                        // below.
                        if (((Monitoring.UseSecureEndpointsWhenConnectingToAdapter || ProxyEndpointHelper.ClientSecurityParameters.UseCertificate) && !string.IsNullOrEmpty(BaseData.BestCallbackEndpoint))
                            || !string.IsNullOrEmpty(BaseData.CallbackEndpoint))
                        {
                            SetOwningInstance(BaseData);
                        }

                        if (MonitoringInstance != null)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "CheckAndSetOwningInstance() found null MonitoringInstance, successfully created Monitoring class:" + MonitoringInstance);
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

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(MonitoringData other)
        {
            // The base check comes first: different owners, or null owners on one side only, fail
            // before BaseData is compared.
            if (!base.Equals(other))
            {
                return false;
            }
            if (other is null)
            {
                return false;
            }

            // Delegates to the contract type's own Equals; if BaseData is null on this side, this
            // throws.
            return BaseData.Equals(other.BaseData);
        }
    }
}
