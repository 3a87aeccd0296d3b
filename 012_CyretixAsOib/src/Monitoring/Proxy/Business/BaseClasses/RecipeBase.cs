/*
 * Abstract base for recipe-related monitoring data: it resolves its Station lazily from the
 * contract's station id through the owning Monitoring instance and adds it to the text form.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    [Serializable()]
    public abstract class RecipeBase : MonitoringData
    {
        /// <summary>
        /// Cache for the resolved station; it stays null until a lookup succeeds.
        /// </summary>
        private Station _station;

        protected RecipeBase()
        {
        }

        protected RecipeBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, Int32 messageOID) : base(data, messageOID)
        {
        }

        public Station Station
        {
            get
            {
                // The first access repairs a missing owner and then asks that owner for
                // BaseData.StationId. If there is still no owner, an Info entry is logged, null is
                // returned and the next access tries again.
                if (_station == null)
                {
                    CheckAndSetOwningInstance();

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

        #region object
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("[RecipeBase]: ");

                // Reading Station here can trigger the owner repair and the station lookup as a
                // side effect of formatting.
                sb.AppendFormatSafe("Station: {0}, ", Station);

                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // Ignored on purpose
            }

            return sb.ToString();
        }
        #endregion
    }
}
