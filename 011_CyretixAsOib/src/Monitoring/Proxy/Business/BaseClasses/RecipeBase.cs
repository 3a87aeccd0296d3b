using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// Base class providing function common to all recipe data contract based business classes
    /// </summary>
    [Serializable]
    public abstract class RecipeBase : MonitoringData
    {
        #region Constructors
        
        /// <summary>
        /// Create a new instance of RecipeBase class.
        /// </summary>
        protected RecipeBase()
            : base()
        {

        }

        /// <summary>
        /// Create a new instance of RecipeBase class.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="messageOID"></param>
        protected RecipeBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, int messageOID)
            : base(data, messageOID)
        {
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Lazily filled cache. Null means either not looked up yet or the last lookup found
        /// nothing.
        /// </summary>
        private Station _station;

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns data object 'Staion' belonging to the base data contract class 
        /// </summary>
        public Station Station
        {
            get
            {
                // A null result is not cached, so each read retries the owner attach and the
                // station lookup until a Station is found.
                if (_station == null)
                {
                    // Must run before MonitoringInstance is read. It tries to attach the owning
                    // Monitoring from the host name and callback endpoint in BaseData.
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
            private set
            {
                _station = value;
            }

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
                retVal.Append("[RecipeBase]: ");
                // Formatting Station runs the lazy lookup above, so ToString can reach the
                // monitoring service and write log entries.
                retVal.AppendFormatSafe("Station: {0}, ", Station);
                retVal.AppendFormatSafe(base.ToString());
            }
            catch
            {
            }
            return retVal.ToString();
        }

        #endregion
    }
}
