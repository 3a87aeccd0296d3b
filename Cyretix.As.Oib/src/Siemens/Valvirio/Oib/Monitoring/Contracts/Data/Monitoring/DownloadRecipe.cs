namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring {
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

    /// <summary>
    /// DownloadRecipe:
    /// This contains the information when a recipe was downloaded at station.
    /// If new information from other monitoring services will be needed their constructors shall be called.
    /// <para/>
    /// Download recipe consists of:
    /// DownloadTime: The timestamp of the download
    /// Recipe: A detailed overview of the recipe. For more details about recipe refer to the contained class.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "DownloadRecipe")]
    [Serializable]
    public class DownloadRecipe : MonitoringData 
    {
        #region Properties

        /// <summary>
        /// Set to local DateTime.Now by the constructor; ConvertTimesToUTC is needed before
        /// comparing it with UTC times.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DownloadTime;

        [DataMember(Order = 0)]
        public Recipe Recipe;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadRecipe"/> class.
        /// </summary>
        public DownloadRecipe() 
        {
            // A deserialized instance does not run this constructor, so DownloadTime then holds
            // the value sent on the wire.
            DownloadTime = DateTime.Now;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadRecipe"/> class.
        /// </summary>
        /// <param name="recipe">The recipe.</param>
        public DownloadRecipe(Recipe recipe) : this() 
        {
            Recipe = recipe;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>Gets a value indicating whether it contains buggy reference.</summary>
        public bool ContainsBuggyReference => Recipe != null && Recipe.ContainsBuggyReference;

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public override void FillNewPropertiesForOldMonService()
        {
            // A null Recipe is skipped; nothing of its own needs to be carried over at this level.
            this.Recipe?.FillNewPropertiesForOldMonService();
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() 
        {
            StringBuilder builder = new StringBuilder();
            try 
            {
                builder.AppendFormatSafeLine("[DownloadRecipe]:");
                builder.AppendFormatSafeLine("DownloadTime: {0}", this.DownloadTime);
                builder.AppendFormatSafeLine("Recipe: {0}", this.Recipe);
                builder.AppendFormatSafeLine(base.ToString());
            }
            catch { }
            return builder.ToString();
        }

        /// <summary>
        /// Base times are converted first, then the recipe's; a null Recipe is skipped.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            this.ConvertTimesToUTCBase();
            this.Recipe?.ConvertTimesToUTC();
        }

        #endregion Public Methods
    }
}
