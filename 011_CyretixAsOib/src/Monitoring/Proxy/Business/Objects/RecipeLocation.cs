/*
 * Links a processing location address to the recipe loaded there. It keeps the location's data
 * contract and resolves the recipe from its RecipeId through the owning monitoring instance. The
 * lookup runs only when the Recipe property is read and is cached once it succeeds. ToString
 * reports only a recipe that has already been loaded, so logging never starts a lookup.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

    [Serializable]
    public class RecipeLocation : ProcessingLocationAddress
    {
        /// <summary>
        /// Cached recipe. It stays null until a lookup through MonitoringInstance returns one.
        /// </summary>
        private Recipe _recipe;

        /// <summary>
        /// Gets an empty recipe-location contract and no owning instance is passed, so the Recipe
        /// getter logs a warning and returns null.
        /// </summary>
        public RecipeLocation()
        {
            DataContractRecipeLocation = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation();
        }

        internal RecipeLocation(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance) : base(data, owningInstance)
        {
            DataContractRecipeLocation = data;
        }

        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation DataContractRecipeLocation { get; private set; }

        /// <summary>
        ///     Gets or sets the recipe.
        /// </summary>
        public Recipe Recipe
        {
            get
            {
                // A null result is not cached, so each later read repeats the lookup and logs the
                // warning again. This continues until a recipe is found or a monitoring instance
                // is available.
                if (_recipe == null)
                {
                    if (MonitoringInstance != null)
                    {
                        _recipe = MonitoringInstance.GetRecipeInternal(DataContractRecipeLocation.RecipeId);
                        if (_recipe == null)
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "Recipe getter: monitoring.GetRecipeInternal({0}) Recipe is null.", DataContractRecipeLocation.RecipeId);
                        }
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "Recipe getter: Could not populate Recipe since HostName was not set.");
                    }
                }

                return _recipe;
            }
            private set { _recipe = value; }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // Replaces only the recipe-location contract. A recipe already cached in _recipe is
            // kept.
            DataContractRecipeLocation = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation)data;
        }

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            try
            {
                str.Append("[RecipeLocation]: ");
                // Uses the field, not the property, so that logging never triggers a recipe
                // lookup. NOT LOADED means no lookup has succeeded on this object yet.
                str.AppendFormatSafe("Recipe: {0}, ", _recipe != null ? _recipe.ToString() : "NOT LOADED");
                str.Append(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }
    }
}
