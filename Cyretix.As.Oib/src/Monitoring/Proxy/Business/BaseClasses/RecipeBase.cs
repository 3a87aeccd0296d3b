using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// Base class for Recipe related objects
    /// </summary>
    [Serializable]
    public abstract class RecipeBase : MonitoringData
    {
        /// <summary>
        /// Creates an instance of the <see cref="RecipeBase"/> class.
        /// </summary>
        protected RecipeBase()
        {
        }

        /// <summary>
        /// Creates an instance of the <see cref="RecipeBase"/> class.
        /// </summary>
        /// <param name="data">Monitoring data</param>
        /// <param name="messageOID">Unique id of the associated message</param>
        protected RecipeBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, int messageOID)
            : base(data, messageOID)
        {
        }

        /// <summary>
        /// Cached lazily by the getter; once set it is never cleared, so a later change of
        /// BaseData.StationId does not refresh it.
        /// </summary>
        private Station _station;
        /// <summary>
        /// Gets or sets the reference to the associated station.
        /// </summary>
        public Station Station
        {
            get
            {
                // Only a null cache triggers the lookup, so a failed lookup is retried on every
                // read instead of being remembered.
                if (_station == null)
                {
                    // The owning instance can be missing here, so it is rebuilt from BaseData's
                    // host name and callback endpoint before the lookup.
                    CheckAndSetOwningInstance();

                    // A missing owning instance is logged and the getter returns null.
                    if (MonitoringInstance != null)
                    {
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Station getter, could not populate Station from adapter since HostName is empty!");
                    }
                }
                return _station;
            }
            private set { _station = value; }
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current <see cref="RecipeBase"/>
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="RecipeBase"/>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1031: DoNotCatchGeneralExceptionTypes", Justification = "Cannot propagate exception: This is ToString()")]
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Station may trigger a lookup against the service, so any exception is swallowed and
            // whatever text was built so far is returned.
            try
            {
                sb.Append("[RecipeBase]: ");
                sb.AppendFormatSafe("Station: {0}, ", Station);
                sb.AppendFormatSafe(base.ToString());
            }
            // ReSharper disable once EmptyGeneralCatchClause

            catch
            {
                // Catch possible exception and ignore this.
            }
            return sb.ToString();
        }
    }
}
