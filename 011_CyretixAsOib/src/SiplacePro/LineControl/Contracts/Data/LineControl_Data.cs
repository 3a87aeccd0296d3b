/*
 * Defines the data contracts for a production schedule: a named schedule tied to a line name that
 * owns a list of elements, and each element carries an id, a lane setting, a recipe, a lot size
 * and two order ids. Both classes are property bags marked for DataContract serialization. Their
 * ToString overrides build log text with AppendFormatSafe, and the schedule passes its element
 * list through the Log extension.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    using Cyretix.As.Oib.Common.Utilities;

    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ProductionSchedule
    {
        
        /// <summary>
        /// The initializer gives a newly constructed schedule an empty, non-null list.
        /// DataContractSerializer does not run field initializers when it deserializes, so the list
        /// is null after reading a payload that lacks this member.
        /// </summary>
        private System.Collections.Generic.List<ProductionScheduleElement> ProductionScheduleElementsField = new System.Collections.Generic.List<ProductionScheduleElement>();
        
        private string lineNameField;
        
        private string NameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ProductionScheduleElement> ProductionScheduleElements
        {
            get
            {
                return this.ProductionScheduleElementsField;
            }
            set
            {
                // The setter replaces the whole list with no copy and no null check, so the
                // caller's list instance becomes the schedule's own.
                this.ProductionScheduleElementsField = value;
            }
        }

        /// <summary>
        /// Returns the same list instance typed as the non-generic IList, so changes made through
        /// it change the schedule. It has no DataMember attribute, so it is never serialized.
        /// </summary>
        public System.Collections.IList ProductionScheduleElementsList
        {
            get { return ProductionScheduleElements; }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string lineName
        {
            get
            {
                return this.lineNameField;
            }
            set
            {
                this.lineNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Builds the log text one member at a time. The element list is turned into text by the
        /// Log extension rather than by List.ToString.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder objTextBuilder = new global::System.Text.StringBuilder();

            // The empty catch keeps logging from ever throwing. If any step fails, the method
            // returns whatever text was appended before the failure.
            try
            {
                objTextBuilder.AppendFormatSafe("Name: '{0}',", Name);
                objTextBuilder.AppendFormatSafe(", lineName: '{0}',", lineName);
                objTextBuilder.AppendFormatSafe(", ProductionScheduleElements: '{0}'", ProductionScheduleElements.Log());
            }
            catch
            {
            }

            return objTextBuilder.ToString();
        }
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ProductionScheduleElement
    {
        
        private string IdField;
        
        private ConveyorLanes nLanesField;
        
        private string RecipeField;
        
        /// <summary>
        /// No range check is made here. A default-constructed element has a lot size of 0.
        /// </summary>
        private int LotSizeField;
        
        private string OrderIdField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ConveyorLanes nLanes
        {
            get
            {
                return this.nLanesField;
            }
            set
            {
                this.nLanesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipe
        {
            get
            {
                return this.RecipeField;
            }
            set
            {
                this.RecipeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LotSize
        {
            get
            {
                return this.LotSizeField;
            }
            set
            {
                this.LotSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderId
        {
            get
            {
                return this.OrderIdField;
            }
            set
            {
                this.OrderIdField = value;
            }
        }
        
        /// <summary>
        /// Order=1 makes the serializer write this member after all the members that have no
        /// explicit order. Those members keep the default alphabetical placement.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string OrderId2 { get; set; }

        /// <summary>
        /// Lists all six members in declaration order. As in the schedule, any exception is
        /// swallowed and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder objTextBuilder = new global::System.Text.StringBuilder();

            try
            {
                objTextBuilder.AppendFormatSafe("Id: '{0}',", Id);
                objTextBuilder.AppendFormatSafe(", nLanes: '{0}',", nLanes);
                objTextBuilder.AppendFormatSafe(", Recipe: '{0}',", Recipe);
                objTextBuilder.AppendFormatSafe(", LotSize: '{0}',", LotSize);
                objTextBuilder.AppendFormatSafe(", OrderId: '{0}',", OrderId);
                objTextBuilder.AppendFormatSafe(", OrderId2: '{0}',", OrderId2);
            }
            catch
            {
            }

            return objTextBuilder.ToString();
        }
    }
}
