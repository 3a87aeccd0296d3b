/*
 * Wraps a monitoring RecipeCollection data contract and exposes its entries as proxy
 * RecipeLocation objects bound to the same monitoring instance. The constructors and OnInitialize
 * choose which contract backs the object. The RecipeLocations getter converts that contract's
 * entries on its first read and caches the list. ToString reads RecipeLocations, so logging an
 * instance also triggers that conversion if it has not yet happened.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

    /// <summary>
    ///     Class providing data about the last known recipe on the station.
    /// </summary>
    [Serializable]
    public class RecipeCollection : MonitoringData
    {
        /// <summary>
        /// Cache filled by the first read of RecipeLocations. Null means the list has not been
        /// built yet.
        /// </summary>
        private List<RecipeLocation> _listRecipeLocation;

        /// <summary>
        /// Starts with an empty contract and also makes it the base data, so this class and the
        /// base class read the same object.
        /// </summary>
        public RecipeCollection()
        {
            DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection();
            BaseData = DataContract;
        }

        internal RecipeCollection(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection data) : base(data)
        {
            DataContract = data;
            // A null argument is replaced by an empty contract, which is also set as BaseData so
            // both levels share it. For a non-null argument, BaseData is not touched here.
            if (DataContract == null)
            {
                DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection();
                BaseData = DataContract;
            }
        }

        /// <summary>
        /// Same null handling as the constructor above. The message OID is also handed to the base
        /// constructor.
        /// </summary>
        internal RecipeCollection(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection data, int messageOID) : base(data, messageOID)
        {
            DataContract = data;
            if (DataContract == null)
            {
                DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection();
                BaseData = DataContract;
            }
        }

        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection DataContract { get; private set; }

        /// <summary>
        ///     Gets or sets the recipe locations.
        /// </summary>
        public List<RecipeLocation> RecipeLocations
        {
            // Built lazily: the first read converts every contract entry into a RecipeLocation
            // tied to MonitoringInstance, and later reads return that same list. Adding to or
            // removing from it changes only this object and is not written back into DataContract.
            // A null contract list gives an empty list.
            get
            {
                if (_listRecipeLocation == null)
                {
                    _listRecipeLocation = new List<RecipeLocation>();
                    if (DataContract.RecipeLocations != null)
                    {
                        foreach (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation recipeLocation in DataContract.RecipeLocations)
                        {
                            _listRecipeLocation.Add(new RecipeLocation(recipeLocation, MonitoringInstance));
                        }
                    }
                }

                return _listRecipeLocation;
            }
            private set
            {
                _listRecipeLocation = value;
            }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // Only swaps the backing contract. The RecipeLocations list keeps whatever it held if
            // it was built before this call.
            this.DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection)data;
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

            // If building the text throws, the exception is dropped and whatever was appended so
            // far is returned.
            try
            {
                str.Append("\n[RecipeCollection]:");
                // Reading RecipeLocations here builds the cached list if it does not exist yet.
                str.AppendFormatSafe("RecipeLocations: {0}, ", this.RecipeLocations.Log());
                str.Append(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }
    }
}
