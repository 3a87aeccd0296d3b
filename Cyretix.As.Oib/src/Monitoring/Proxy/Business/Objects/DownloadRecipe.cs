using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using System;
using System.Text;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Noify's adapter(s) of a new Recipe that must be loaded first before manufacturing commences, 
    /// so the Recipe is loaded in the adapter's memory. This data change does not contain any 
    /// Feeder locations, but only changes in the Recipe.
    /// </summary>
    [Serializable]
    public class DownloadRecipe : MonitoringData
    {
        #region Members

        /// <summary>
        /// Contract from the monitoring service; Recipe and DownloadTime are read from it.
        /// </summary>
        private SiplaceContracts.Data.Monitoring.DownloadRecipe _data;
        /// <summary>
        /// Cached wrapper built on first access of Recipe; never rebuilt once set.
        /// </summary>
        private Recipe _recipe;

        #endregion

        #region Constructors

        public DownloadRecipe()
        {
            _data = new SiplaceContracts.Data.Monitoring.DownloadRecipe();
        }

        /// <summary>
        /// A null contract is accepted here, so DownloadTime guards against it but Recipe would
        /// dereference it.
        /// </summary>
        public DownloadRecipe(SiplaceContracts.Data.Monitoring.DownloadRecipe data)
            : base(data)
        {
            _data = data;
        }

        internal DownloadRecipe(SiplaceContracts.Data.Monitoring.DownloadRecipe data, int messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }

        #endregion

        #region Internal Properties

        internal SiplaceContracts.Data.Monitoring.DownloadRecipe DataContract
        {
            get => _data;
            private set => _data = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Recipe that is being downloaded to the Line
        /// </summary>
        /// <value>Recipe</value>
        public Recipe Recipe
        {
            get
            {
                if (_recipe == null)
                {
                    // Resolves the owning monitoring instance before the recipe wrapper is built,
                    // so the recipe can lazily read configuration through it.
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance == null)
                    {
                        Common.Proxy.Logging.Logger.DoLog(Common.Proxy.Logging.Logger.LogLevel.Info, "Recipe getter, could not assign correct monitoring instance since HostName is empty");
                    }
                    // Built even when no instance was found, so callers always get a Recipe; that
                    // wrapper then has no back reference.
                    _recipe = new Recipe(_data.Recipe, MonitoringInstance);
                }
                return _recipe;
            }

            private set => _recipe = value;
        }

        /// <summary>
        /// The startup time of downloading Recipe 
        /// (this can be passed to HASP for actual Recipe changeover time calculation)
        /// </summary>
        /// <value>DateTime</value>
        public DateTime DownloadTime
        {
            get
            {
                if (_data != null)
                {
                    return _data.DownloadTime;
                }

                // MinValue stands for "no contract"; callers computing changeover time should
                // treat it as unknown.
                return DateTime.MinValue;
            }
            // Setter deliberately does nothing; the time can only come from the contract.
            private set
            {
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Deserializes an object into a model type
        /// </summary>
        /// <param name="data">Instance of contract to be deserialized</param>
        protected override void OnInitialize(object data)
        {
            _data = (SiplaceContracts.Data.Monitoring.DownloadRecipe)data;
            // Keeps the base class's copy of the contract in step with this one after
            // deserialization.
            InitializeBase(_data);
        }

        #endregion

        #region ToString Override

        /// <summary>
        /// A logger friendly version of this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            try
            {
                _logMessage.AppendFormatSafeLine("[DownloadRecipe]:");
                _logMessage.AppendFormatSafeLine("DownloadTime: {0}", DownloadTime);
                // Touching Recipe here triggers its lazy creation, so logging can cause the
                // owning-instance lookup.
                _logMessage.AppendFormatSafeLine("Recipe: {0}", Recipe);
                _logMessage.AppendFormatSafeLine(base.ToString());
            }
            catch
            {
                // ignored
            }

            return _logMessage.ToString();
        }

        #endregion
    }
}
