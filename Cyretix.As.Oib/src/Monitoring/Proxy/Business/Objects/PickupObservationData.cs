namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts;
    using Logging = Cyretix.As.Oib.Common.Proxy.Logging;

    /// <summary>
    ///     Represents the pickup observation data.
    /// </summary>
    [Serializable]
    public class PickupObservationData : Business.BaseClasses.MonitoringData
    {
        #region fields

        /// <summary>
        /// These fields are lazy caches. Null means "not loaded yet", and each getter fills its
        /// field on first access and returns the cached value afterwards.
        /// </summary>
        private List<PickupError> _listPickupErrors;

        private List<Recipe> _listRecipes;

        private List<UsedDetail> _listUsedDetails;

        private Station _station;

        #endregion fields

        #region constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PickupObservationData" /> class.
        /// </summary>
        public PickupObservationData()
        {
            // The new empty contract is also assigned to BaseData, so the base class and this
            // class work on the same contract object.
            DataContract = new Contracts.Data.Monitoring.PickupComposite();
            BaseData = DataContract;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PickupObservationData" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        internal PickupObservationData(Contracts.Data.Monitoring.PickupComposite data)
            : base(data)
        {
            // The base constructor already received the same data. When data is non-null there is
            // nothing left to set, so the constructor returns early.
            DataContract = data;

            if (DataContract != null)
            {
                return;
            }

            // Null input is replaced by an empty contract, and BaseData is pointed at it, so the
            // property getters never dereference a null DataContract.
            DataContract = new Contracts.Data.Monitoring.PickupComposite();
            BaseData = DataContract;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PickupObservationData" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="messageOID">The message oid.</param>
        internal PickupObservationData(Contracts.Data.Monitoring.PickupComposite data, int messageOID)
            : base(data, messageOID)
        {
            // Same rule as the single-argument constructor: keep a non-null contract, otherwise
            // substitute an empty one for both DataContract and BaseData.
            DataContract = data;

            if (DataContract != null)
            {
                return;
            }

            DataContract = new Contracts.Data.Monitoring.PickupComposite();
            BaseData = DataContract;
        }
        #endregion constructors

        #region properties

        /// <summary>
        ///     Gets or sets the session id which identifies this measurement.
        /// </summary>
        public Guid SessionId
        {
            get
            {
                return DataContract.SessionId;
            }
            set
            {
                DataContract.SessionId = value;
            }
        }

        /// <summary>
        ///     Gets or sets the observation period start timestamp.
        /// </summary>
        /// <value>
        ///     The period start timestamp.
        /// </value>
        public DateTime PeriodStart
        {
            get
            {
                return DataContract.PeriodStart;
            }
            set
            {
                DataContract.PeriodStart = value;
            }
        }

        /// <summary>
        ///     Gets or sets the observation end timestamp.
        /// </summary>
        /// <value>
        ///     The period end timestamp.
        /// </value>
        public DateTime PeriodEnd
        {
            get
            {
                return DataContract.PeriodEnd;
            }
            set
            {
                DataContract.PeriodEnd = value;
            }
        }

        /// <summary>
        ///     Gets the used details.
        /// </summary>
        public List<UsedDetail> UsedDetails
        {
            get
            {
                // initialize on first access
                if (_listUsedDetails != null)
                {
                    return _listUsedDetails;
                }

                // This must run before the conversion below, because MonitoringInstance is passed
                // to the converted items and is used for the linking step.
                CheckAndSetOwningInstance();

                // Convert
                _listUsedDetails = Helper.Convert.ToList<UsedDetail, Contracts.Data.Ois.UsedDetail>(DataContract.UsedDetails, MonitoringInstance);

                // Link references to the business objects
                if (Recipes == null)
                {
                    return _listUsedDetails;
                }

                // Each recipe populates the same cached list, so every recipe gets a chance to
                // link its details into the one shared list.
                if (MonitoringInstance != null)
                {
                    foreach (var recipe in Recipes)
                    {
                        MonitoringInstance.PopulateUsedDetails(recipe, _listUsedDetails);
                    }
                }
                else
                {
                    // Without an owning instance, the converted list is still cached and returned
                    // unlinked. Later reads hit the cache and do not retry the linking.
                    Logging.Logger.DoLog(Logging.Logger.LogLevel.Info, "UsedDetails getter, could not populate UsedDetails from adapter since HostName is empty!");
                }

                return _listUsedDetails;
            }
            private set
            {
                _listUsedDetails = value;
            }
        }

        /// <summary>
        ///     Gets the pickup errors.
        /// </summary>
        public List<PickupError> PickupErrors
        {
            get
            {
                // initialize on first access
                if (_listPickupErrors != null)
                {
                    return _listPickupErrors;
                }

                // Same order as UsedDetails: set the owning instance first, then convert, then
                // link against every recipe.
                CheckAndSetOwningInstance();

                // Convert
                _listPickupErrors = Helper.Convert.ToList<PickupError, Contracts.Data.Ois.PickupError>(DataContract.PickupErrors, MonitoringInstance);

                // Link references to the business objects
                if (Recipes == null)
                {
                    return _listPickupErrors;
                }

                if (MonitoringInstance != null)
                {
                    foreach (var recipe in Recipes)
                    {
                        MonitoringInstance.PopulatePickupErrors(recipe, _listPickupErrors);
                    }
                }
                else
                {
                    // The unlinked list stays cached in this case, so a later read will not link
                    // it.
                    Logging.Logger.DoLog(Logging.Logger.LogLevel.Info, "PickupErrors getter, could not populate PickupErrors from adapter since HostName is empty!");
                }

                return _listPickupErrors;
            }
            private set
            {
                _listPickupErrors = value;
            }
        }

        /// <summary>
        ///     Gets the recipe references.
        /// </summary>
        /// <seealso cref="Business.Objects.Recipe" />
        /// <value>
        ///     The recipe.
        /// </value>
        internal List<Recipe> Recipes
        {
            get
            {
                // initialize on first access
                if (_listRecipes != null)
                {
                    return _listRecipes;
                }

                CheckAndSetOwningInstance();

                // The list is created before the null check, so missing references give an empty
                // list rather than null.
                _listRecipes = new List<Recipe>();

                if (DataContract.RecipeReferences == null)
                {
                    return _listRecipes;
                }

                if (MonitoringInstance == null)
                {
                    // With no owning instance, an empty list is cached. References present in the
                    // contract are then never resolved on later reads.
                    Logging.Logger.DoLog(Logging.Logger.LogLevel.Info, "Recipes getter, could not populate Recipes from adapter since HostName is empty!");
                }
                else
                {
                    foreach (var reference in DataContract.RecipeReferences)
                    {
                        // A failed lookup is logged but still added as a null entry. The list
                        // keeps one entry per reference, and callers may therefore see nulls.
                        var recipe = MonitoringInstance.GetRecipeInternal(reference);
                        if (recipe == null)
                        {
                            Logging.Logger.DoLog(Logging.Logger.LogLevel.Warn, "RecipeLocation.Recipe is null.");
                        }

                        _listRecipes.Add(recipe);
                    }
                }

                return _listRecipes;
            }
            private set
            {
                _listRecipes = value;
            }
        }

        /// <summary>
        ///     Gets the station which the pickup observation is made on.
        /// </summary>
        public Station Station
        {
            get
            {
                // assure lazy load
                if (_station != null)
                {
                    return _station;
                }

                CheckAndSetOwningInstance();

                if (MonitoringInstance != null)
                {
                    // The station is looked up by BaseData.StationId. If the lookup returns null,
                    // or there is no owning instance, _station stays null and the next read tries
                    // again.
                    _station = MonitoringInstance.GetStation(BaseData.StationId);
                }
                else
                {
                    Logging.Logger.DoLog(Logging.Logger.LogLevel.Info, "Station getter, could not populate station from adapter since HostName is empty!");
                }

                return _station;
            }
            private set
            {
                _station = value;
            }
        }

        /// <summary>
        ///     Gets the data contract.
        /// </summary>
        internal Contracts.Data.Monitoring.PickupComposite DataContract { get; private set; }
        #endregion properties

        #region functions

        /// <summary>
        ///     Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // The contract is swapped here. Lists and the station cached earlier are cleared,
            // so they load again from the new data.
            DataContract = (Contracts.Data.Monitoring.PickupComposite)data;
            BaseData = DataContract;
            _listUsedDetails = null;
            _listPickupErrors = null;
            _listRecipes = null;
            _station = null;
        }

        /// <summary>
        ///     Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Reading UsedDetails, PickupErrors, Recipes and Station here triggers their lazy
            // loads. Any exception is swallowed, and the text built so far is returned.
            var sb = new StringBuilder();
            try
            {
                sb.Append("\n[PickupComposite]\n");
                sb.AppendFormatSafe("SessionId: {0}, ", SessionId);
                sb.AppendFormatSafe("PeriodStart: {0}, ", PeriodStart);
                sb.AppendFormatSafe("PeriodEnd: {0}, ", PeriodEnd);
                sb.AppendFormatSafe("UsedDetails: {0}", UsedDetails.Log());
                sb.AppendFormatSafe("PickupErrors: {0}", PickupErrors.Log());
                sb.AppendFormatSafe("Recipes: {0}", Recipes.Log());
                sb.AppendFormatSafe("Station: {0}, ", Station);
                sb.Append(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return sb.ToString();
        }
        #endregion functions
    }
}
