using System;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Recipe in the recipe queue with the location in the queue
    /// </summary>
    [Serializable]
    public class RecipeLocation : ProcessingLocationAddress
    {
        #region Private Members
        // the Recipe in the production queue
        private Recipe _recipe;
        #endregion Private Members

        #region Initialization

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public RecipeLocation()
        {
            // An empty record is created so the location can be used on its own; Recipe will still
            // be null without a monitoring instance.
            DataContractRecipeLocation = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation();
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal RecipeLocation(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance) : base(data, owningInstance)
        {
            // The same record is handed to the base and kept here with its specific type; a null
            // is not replaced.
            DataContractRecipeLocation = data;
        }

        #endregion Initialization

        #region Data Properties - Internal

        /// <summary>
        /// Data Property
        /// </summary>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation DataContractRecipeLocation { get; private set; }

        #endregion Data Properties - Internal

        #region Data Properties

        /// <summary>
        /// Detailed information about the board (dimension, name, etc..)
        /// </summary>
        public Recipe Recipe
        {
            get
            {
                // A failed lookup leaves the field null, so every later read tries the lookup
                // again and logs again.
                if (_recipe == null)
                {
                    if (MonitoringInstance != null)
                    {
                        // Resolved by id through the owning monitoring instance and cached once
                        // found.
                        _recipe = MonitoringInstance.GetRecipeInternal(DataContractRecipeLocation.RecipeId);

                        if (_recipe == null)
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "Recipe getter: monitoring.GetRecipeInternal({0}) Recipe is null.", DataContractRecipeLocation.RecipeId);
                        }
                    }
                    else
                    {
                        // Without an owning instance no lookup is possible and null is returned.
                        Logger.DoLog(Logger.LogLevel.Warn, "Recipe getter: Could not populate Recipe since HostName was not set.");
                    }
                }
                return _recipe;
            }
            private set { _recipe = value; }
        }

        #endregion Data Properties

        #region MonitoringBase Implementation

        /// <summary>
        /// Inovked immediately after the default <see cref="M:MonitoringBase.New()"/>
        /// constructor has just initialized the object.
        /// </summary>
        /// <param name="data">
        /// The data to initialize
        /// </param>
        protected override void OnInitialize(object data)
        {
            DataContractRecipeLocation = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation)data;
        }

        #endregion MonitoringBase Implementation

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
                log.Append("[RecipeLocation]: ");
                // Uses the field rather than the property so that logging does not start a recipe
                // lookup; a recipe not read yet prints NOT LOADED.
                log.AppendFormatSafe("Recipe: {0}, ", _recipe?.ToString() ?? "NOT LOADED");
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
