using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Recipe information of RecipeChanges of ManualCommands or etc
    /// </summary>
    [Serializable]
    public class RecipeChange : RecipeBase
    {
        #region Initialization

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public RecipeChange()
        {
            // The composite and its inner entry are both created so the entry-backed properties
            // below never meet a null RecipeChangeEntry.
            DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeChangeComposite{RecipeChangeEntry = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.RecipeChange()};
            // BaseData is pointed at the same composite so the base class and this class read one
            // record.
            BaseData = DataContract;
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal RecipeChange(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeChangeComposite data, int messageOID)
            : base(data, messageOID)
        {
            // The base has already taken the given data; it is kept here as well for the typed
            // properties.
            DataContract = data;

            if (DataContract == null)
            {
                // A composite received without an entry is kept as is; only a null composite is
                // replaced, so the entry properties can still throw on a record without one.
                DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeChangeComposite{RecipeChangeEntry = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.RecipeChange()};
                // BaseData must be reset here because the base constructor got the null that was
                // passed in.
                BaseData = DataContract;
            }
        }

        #endregion Initialization

        #region Data Properties - Internal

        /// <summary>
        /// Contract
        /// </summary>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeChangeComposite DataContract { get; private set; }

        #endregion Data Properties - Internal

        #region Data Properties

        /// <summary>
        /// The Recipe
        /// </summary>
        public Recipe Recipe
        {
            // Builds a new Recipe each time it is read, so edits to the returned object's lists
            // are lost and two reads are different instances that are still equal by id.
            get { return new Recipe(DataContract.Recipe, MonitoringInstance); }
            // A null value throws here, since its DataContract is read without a check.
            set { DataContract.Recipe = value.DataContract; }
        }
         
        /// <summary>
        /// The ProcessingArea of the current recipe
        /// </summary>
        public byte ProcessingArea
        {
            get { return DataContract.RecipeChangeEntry.ProcessingArea; }
            set { DataContract.RecipeChangeEntry.ProcessingArea = value; }
        }

        /// <summary>
        /// The conveyor of the processing area
        /// </summary>
        public ConveyorType Conveyor
        {
            get { return (ConveyorType) DataContract.RecipeChangeEntry.ConveyorInt; }
            set { DataContract.RecipeChangeEntry.ConveyorInt = (int) value; }
        }

        /// <summary>
        /// The subconveyor of the processing area
        /// </summary>
        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType) DataContract.RecipeChangeEntry.SubConveyorInt; }
            set { DataContract.RecipeChangeEntry.SubConveyorInt = (int) value; }
        }

        /// <summary>
        /// The time of the target board at processing area
        /// </summary>
        public DateTime StationTime
        {
            get { return DataContract.RecipeChangeEntry.StationTime; }
            set { DataContract.RecipeChangeEntry.StationTime = value; }
        }

        /// <summary>
        /// The lineJobGuid
        /// </summary>
        public string LineJobGuid
        {
            get { return DataContract.RecipeChangeEntry.LineJobGuid; }
            set { DataContract.RecipeChangeEntry.LineJobGuid = value; }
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
            DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeChangeComposite) data;

            // The base is given the same record so both layers stay on one composite.
            InitializeBase(DataContract);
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
                log.Append("[RecipeChange]: ");
                // Reading Recipe here creates a fresh wrapper and formats its whole content, lists
                // included.
                log.AppendFormatSafe("Recipe: {0}, ", Recipe);
                log.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                log.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                log.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                log.AppendFormatSafe("StationTime: {0}, ", StationTime);
                log.AppendFormatSafe("LineJobGuid: {0}, ", LineJobGuid);
                log.AppendFormatSafe(base.ToString());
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
