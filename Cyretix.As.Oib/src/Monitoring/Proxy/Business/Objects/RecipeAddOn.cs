using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Recipe additional information when processing on another processing area
    /// This can be either a remarking or a downloadmode 14 or 15
    /// </summary>
    [Serializable]
    public class RecipeAddOn : MonitoringBase, IEquatable<RecipeAddOn>
    {
        #region Initialization

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public RecipeAddOn()
        {
            // Starts with an empty record so the value properties can be read at once.
            DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.RecipeAddOn();
        }

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        internal RecipeAddOn(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.RecipeAddOn data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null record is replaced by an empty one, so none of the properties throws on a
            // null record.
            DataContract = data ?? new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.RecipeAddOn();
        }

        #endregion Initialization

        #region Data Properties - Internal

        /// <summary>
        /// Data Object
        /// </summary>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.RecipeAddOn DataContract { get; private set; }

        #endregion Data Properties - Internal

        #region Data Properties

        /// <summary>
        /// The ProcessingArea that belongs to the AddOn data
        /// </summary>
        public byte ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = value; }
        }

        /// <summary>
        /// The PlacementModeInt
        /// </summary>
        public ProcessingModeType PlacementMode
        {
            // A plain enum cast with no range check; an undefined int passes through unchanged.
            get { return (ProcessingModeType) DataContract.PlacementModeInt; }
            set { DataContract.PlacementModeInt = (int) value; }
        }

        /// <summary>
        /// The BuildTime, the required time to assemble the board
        /// </summary>
        public int BuildTime
        {
            get { return DataContract.BuildTime; }
            set { DataContract.BuildTime = value; }
        }

        /// <summary>
        /// The StationTactTime in ms
        /// </summary>
        public int StationTactTime
        {
            // The value is in milliseconds and is kept as a raw int, unlike
            // Recipe.StationCycleTime which is exposed as a TimeSpan.
            get { return DataContract.StationTactTime; }
            set { DataContract.StationTactTime = value; }
        }

        /// <summary>
        /// ParallelProcessingFactor
        /// </summary>
        public int ParallelProcessingFactor
        {
            get { return DataContract.ParallelProcessingFactor; }
            set { DataContract.ParallelProcessingFactor = value; }
        }

        /// <summary>
        /// SteppingActive
        /// </summary>
        public bool SteppingActive
        {
            get { return DataContract.SteppingActive; }
            set { DataContract.SteppingActive = value; }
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
            // Replaces the record; nothing in this class is cached, so every property reflects the
            // new data at once.
            DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.RecipeAddOn) data;            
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
                log.Append("[RecipeAddOn]: ");
                log.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                log.AppendFormatSafe("PlacementMode: {0}, ", PlacementMode);
                log.AppendFormatSafe("BuildTime: {0}, ", BuildTime);
                log.AppendFormatSafe("StationTactTime: {0}, ", StationTactTime);
                log.AppendFormatSafe("ParallelProcessingFactor: {0}, ", ParallelProcessingFactor);
                log.AppendFormatSafe("SteppingActive: {0}, ", SteppingActive);
                // Formatting errors are swallowed by the catch, so the text may be cut short but
                // the call does not throw.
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

        #region Compare methods

        /// <summary>
        /// Implementation of equality
        /// </summary>
        /// <param name="obj">
        /// The reference object with which to compare.
        /// </param>
        /// <returns>
        /// True if equal, otherwise false
        /// </returns>
        public override bool Equals(object obj)
        {
            // an unassigned reference can't be equal
            if (obj == null)
            {
                return false;
            }

            // references are equal if they are the same object
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // objects are different types so they can't be equal
            if (obj.GetType() != typeof(RecipeAddOn))
            {
                return false;
            }

            // use the strongly typed method
            return Equals((RecipeAddOn)obj);
        }

        /// <summary>
        /// Implementation of HashCode generation
        /// </summary>
        /// <returns>
        /// A HashCode for this object
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from ProcessingArea, one of the six values Equals compares, so equal
            // add-ons hash the same.
            return DataContract?.ProcessingArea.GetHashCode() ?? 0;
        }

        /// <summary>
        /// This operator overload simply calls the <see cref="Equals(object)" /> object overload.
        /// </summary>
        /// <param name="left">
        /// The object on the left side of == to compare.
        /// </param>
        /// <param name="right">
        /// The object on the right side of == to compare.
        /// </param>
        /// <returns>
        /// True if the objects are equal, otherwise false
        /// </returns>
        public static bool operator ==(RecipeAddOn left, RecipeAddOn right)
        {
            return object.Equals(left, right);
        }

        /// <summary>
        /// This operator overload simply calls the <see cref="Equals(object)" /> object overload.
        /// </summary>
        /// <param name="left">
        /// The object on the left side of == to compare.
        /// </param>
        /// <param name="right">
        /// The object on the right side of == to compare.
        /// </param>
        /// <returns>
        /// True if the objects are not equal, otherwise false
        /// </returns>
        public static bool operator !=(RecipeAddOn left, RecipeAddOn right)
        {
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Implementation of the IEquatable interface
        /// </summary>
        /// <param name="other">
        /// The reference object with which to compare.
        /// </param>
        /// <returns>
        /// True if the objects are equal, otherwise false
        /// </returns>
        public bool Equals(RecipeAddOn other)
        {
            // an unassigned reference can't be equal
            if (other == null)
            {
                return false;
            }

            // references are equal if they are the same object
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Object references are equal checked
            if (!ProcessingArea.Equals(other.ProcessingArea))
            {
                return false;
            }
            if (!PlacementMode.Equals(other.PlacementMode))
            {
                return false;
            }
            if (!BuildTime.Equals(other.BuildTime))
            {
                return false;
            }
            if (!StationTactTime.Equals(other.StationTactTime))
            {
                return false;
            }
            if (!ParallelProcessingFactor.Equals(other.ParallelProcessingFactor))
            {
                return false;
            }
            if (!SteppingActive.Equals(other.SteppingActive))
            {
                return false;
            }

            return true;
        }

        #endregion Compare methods
    }
}
