using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// A collection of of recipe locations <see cref="Recipe"/> with a timestamp property
    /// </summary>
    [Serializable]
    public class RecipeCollection : MonitoringData
    {
        #region Private Members

        // List of RecipeLocations
        private List<RecipeLocation> _listRecipeLocation;

        #endregion Private Members

        #region Initialization

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public RecipeCollection()
        {
            // BaseData is pointed at the same record so base and derived code share one object.
            DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection();
            BaseData = DataContract;
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal RecipeCollection(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection data)
            : base(data)
        {
            DataContract = data;

            // A null record gets an empty replacement, and BaseData must be set again because the
            // base constructor got null.
            if (DataContract == null)
            {
                DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection();
                BaseData = DataContract;
            }
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal RecipeCollection(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection data, int messageOID)
            : base(data, messageOID)
        {
            DataContract = data;

            // Same null handling as the constructor without a message id.
            if (DataContract == null)
            {
                DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection();
                BaseData = DataContract;
            }
        }

        #endregion Initialization

        #region Data Properties - Internal

        /// <summary>
        /// Internal data properties
        /// </summary>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection DataContract { get; private set; }

        #endregion Data Properties - Internal

        #region Data Properties

        /// <summary>
        /// Gets the recipe location collection.
        /// </summary>
        public List<RecipeLocation> RecipeLocations
        {
            get
            {
                if (_listRecipeLocation == null)
                {
                    // Built once from the record and then cached; a null record list gives an
                    // empty list, not null.
                    _listRecipeLocation = new List<RecipeLocation>();

                    if (DataContract.RecipeLocations != null)
                    {
                        foreach (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation rl in DataContract.RecipeLocations)
                        {
                            // Each location gets the current MonitoringInstance; the wrappers are
                            // not written back, so edits to this list do not reach
                            // DataContract.RecipeLocations.
                            _listRecipeLocation.Add(new RecipeLocation(rl, MonitoringInstance));
                        }
                    }
                }
                return _listRecipeLocation;
            }

            private set { _listRecipeLocation = value; }
        }

        /// <summary>
        /// Gets the time of the recipe collection.
        /// </summary>
        public DateTime StationTime
        {
            get { return DataContract.StationTime; }
            set { DataContract.StationTime = value; }
        }

        #endregion Data Properties

        #region MonitoringData Implementation

        /// <summary>
        /// Inovked immediately after the default <see cref="M:MonitoringData.New()"/>
        /// constructor has just initialized the object.
        /// </summary>
        /// <param name="data">
        /// The data to initialize
        /// </param>
        protected override void OnInitialize(object data)
        {
            // Replaces the record but keeps the cached location list, and BaseData is not changed
            // here.
            DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection) data;
        }

        #endregion MonitoringData Implementation

        #region object overrides

        /// <summary>
        /// Gets the formatted string for this object instance
        /// </summary>
        /// <returns>Formatted string for this class</returns>
        public override string ToString()
        {
            // Create the formatted string for this object instance
            StringBuilder log = new StringBuilder();

            // Append self message first
            try
            {
                // The leading newline starts each collection on its own line in the log.
                log.Append("\n[RecipeCollection]:");
                log.AppendFormatSafe("StationTime: {0}, ", StationTime);
                log.AppendFormatSafe("RecipeLocations: {0}, ", RecipeLocations.Log());
                log.Append(base.ToString());
            }
            catch (Exception)
            {
            }

            // return the formatted string for this instance
            // and all of its children
            return log.ToString();
        }

        #endregion object overrides
    }
}
