namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

    /// <summary>
    /// Implementation of the <see cref="RecipeChange"/>
    /// </summary>
    [Serializable]
    public class RecipeChange : RecipeBase
    {
        /// <summary>
        /// Default constructor: builds the composite together with its own entry, because every
        /// property below reaches into RecipeChangeEntry and would dereference null without it.
        /// </summary>
        public RecipeChange()
        {
            this.DataContract = new RecipeChangeComposite
            {
                RecipeChangeEntry = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.RecipeChange()
            };
            // BaseData and DataContract point at the same composite, so base-class fields and the
            // properties here read and write one object.
            this.BaseData = this.DataContract;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecipeChange"/> class.
        /// </summary>
        internal RecipeChange(RecipeChangeComposite data, int messageOID)
            : base(data, messageOID)
        {
            this.DataContract = data;
            // BaseData is only reassigned in the null case; with non-null data it stays as the
            // base constructor left it.
            if (this.DataContract == null)
            {
                this.DataContract = new RecipeChangeComposite
                {
                    RecipeChangeEntry = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.RecipeChange()
                };
                this.BaseData = this.DataContract;
            }
        }

        internal RecipeChangeComposite DataContract { get; private set; }

        /// <summary>
        /// Gets or sets the recipe.
        /// </summary>
        /// <value>The recipe.</value>
        public Recipe Recipe
        {
            // Nothing is cached: each read wraps the contract in a new Recipe, so two reads never
            // return the same reference.
            get { return new Recipe(this.DataContract.Recipe, this.MonitoringInstance); }
            // Only the wrapped contract is stored; a null value throws NullReferenceException.
            set { this.DataContract.Recipe = value.DataContract; }
        }

        /// <summary>
        /// Gets or sets the processing area.
        /// </summary>
        /// <value>The processing area.</value>
        public byte ProcessingArea
        {
            get { return this.DataContract.RecipeChangeEntry.ProcessingArea; }
            set { this.DataContract.RecipeChangeEntry.ProcessingArea = value; }
        }

        /// <summary>
        /// Gets or sets the conveyor.
        /// </summary>
        /// <value>The conveyor.</value>
        public ConveyorType Conveyor
        {
            // The stored int is cast with no range check, so an unknown number passes through as
            // an unnamed enum value and prints as that number.
            get { return (ConveyorType) this.DataContract.RecipeChangeEntry.ConveyorInt; }
            set { this.DataContract.RecipeChangeEntry.ConveyorInt = (int) value; }
        }

        /// <summary>
        /// Gets or sets the sub conveyor.
        /// </summary>
        /// <value>The sub conveyor.</value>
        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType) this.DataContract.RecipeChangeEntry.SubConveyorInt; }
            set { this.DataContract.RecipeChangeEntry.SubConveyorInt = (int) value; }
        }

        public DateTime StationTime
        {
            get { return this.DataContract.RecipeChangeEntry.StationTime; }
            set { this.DataContract.RecipeChangeEntry.StationTime = value; }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            this.DataContract = (RecipeChangeComposite)data;

            // Must follow the assignment, since the base is initialised from the contract just
            // stored.
            this.InitializeBase(this.DataContract);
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

            // Any exception while formatting is swallowed and the text built so far is returned,
            // so the result can be cut short.
            try
            {
                str.Append("[RecipeChange]: ");
                // Reading Recipe here builds a fresh wrapper on every call.
                str.AppendFormatSafe("Recipe: {0}, ", Recipe);
                str.AppendFormatSafe("ProcessingArea: {0}, ", this.ProcessingArea);
                str.AppendFormatSafe("Conveyor: {0}, ", this.Conveyor);
                str.AppendFormatSafe("SubConveyor: {0}, ", this.SubConveyor);
                str.AppendFormatSafe("StationTime: {0}, ", this.StationTime);
                str.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }
    }
}
