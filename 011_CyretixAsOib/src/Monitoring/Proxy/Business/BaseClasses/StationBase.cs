using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
    /// <summary>
    /// Base class providing function common to all station data contract based business classes
    /// </summary>
    [Serializable]
    public abstract class StationBase : MonitoringData
    {
        #region Constructors

        /// <summary>
        /// Create a new instance of StationBase class.
        /// </summary>
        protected StationBase()
            : base()
        {
        }

        /// <summary>
        /// Create a new instance of StationBase class.
        /// </summary>
        /// <param name="data"></param>
        protected StationBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
            : base(data)
        {
        }

        /// <summary>
        /// Create a new instance of StationBase class.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="messageOID"></param>
        protected StationBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, int messageOID)
            : base(data, messageOID)
        {
        }
        #endregion

        #region Private Fields

        private Station _station;
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns  business  object 'Station' belonging to the base data contract class through its host name
        /// </summary>
        public Station Station
        {
            get
            {
                // A null result is not cached, so each read retries the owner attach and the
                // station lookup.
                if (_station == null)
                {
                    CheckAndSetOwningInstance();
                    // Unlike RecipeBase, a missing owner is not logged here. Station simply stays
                    // null.
                    if (MonitoringInstance != null)
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                }
                return _station;
            }
            private set
            {
                _station = value;
            }

        }

        /// <summary>
        /// Returns a data member 'CompletionStatusType' belonging to the data contract class 
        /// </summary>
        public CompletionStatusType CompletionStatusType
        {
            // Converts between the business enum and the data contract enum by numeric value. Both
            // enums must keep matching underlying values, or the wrong member is returned or
            // stored.
            get { return (CompletionStatusType)BaseData.CompletionStatusType; }
            set { BaseData.CompletionStatusType =(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.CompletionStatusType)value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var retVal = new System.Text.StringBuilder();
            try
            {
                retVal.Append("[StationBase]: ");
                // Formatting Station runs the lazy lookup above, so ToString can reach the
                // monitoring service.
                retVal.AppendFormatSafe("Station: {0}, ", Station);
                retVal.AppendFormatSafe("CompletionStatusType: {0}, ", CompletionStatusType);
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
