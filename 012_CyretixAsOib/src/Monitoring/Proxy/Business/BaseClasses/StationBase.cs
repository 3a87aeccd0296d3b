/*
 * Abstract base for station-bound monitoring data: it resolves its Station lazily through the
 * owning Monitoring instance, maps the completion status between the proxy enum and the contract
 * enum, and includes both in its text form.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    [Serializable()]
    public abstract class StationBase : MonitoringData
    {
        private Station _station;

        protected StationBase()
        {
        }

        protected StationBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data) : base(data)
        {
        }

        protected StationBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, Int32 messageOID) : base(data, messageOID)
        {
        }

        public Station Station
        {
            get
            {
                if (_station == null)
                {
                    // As in RecipeBase, a missing owner leaves the station unresolved and null is
                    // returned.
                    CheckAndSetOwningInstance();

                    if (MonitoringInstance == null)
                    {
                        return null;
                    }

                    // Cached only when GetStation returns a value; a null result leaves the cache
                    // empty, and the lookup repeats on the next access.
                    _station = MonitoringInstance.GetStation(BaseData.StationId);
                }
                return _station;
            }

            private set { _station = value; }
        }

        /// <summary>
        /// Plain numeric casts go both ways, so the proxy CompletionStatusType and the contract
        /// enum must keep the same underlying values; a value of 3 on one side becomes whichever
        /// member is 3 on the other.
        /// </summary>
        public CompletionStatusType CompletionStatusType
        {
            get { return (CompletionStatusType)BaseData.CompletionStatusType; }
            set { BaseData.CompletionStatusType = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.CompletionStatusType)value; }
        }

        #region object
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("[StationBase]: ");

                // Can trigger the lazy station lookup while formatting.
                sb.AppendFormatSafe("Station: {0}, ", Station);

                sb.AppendFormatSafe("CompletionStatusType: {0}, ", CompletionStatusType);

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
