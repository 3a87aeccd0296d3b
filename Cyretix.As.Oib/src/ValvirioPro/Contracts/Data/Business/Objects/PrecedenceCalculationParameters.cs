namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Represents the parameters to use when calculating critical neighbors</summary> 
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.Contracts.Constants.NamespaceUriData)]
    public class PrecedenceCalculationParameters : NonServerObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets a value that represents the maximal x distance between two components to still consider them as critical neighbors</summary>
        /// <value>The maximal x distance between two components</value>
        [DataMember]     
        public double CriticalNeighborMaxDistanceX { get; set; }
        
        /// <summary>Gets or sets a value that represents the maximal y distance between two components to still consider them as critical neighbors</summary>
        /// <value>The maximal y distance between two components</value>
        [DataMember]     
        public double CriticalNeighborMaxDistanceY { get; set; }
                       
        /// <summary>Gets or sets a value that represents the tolerable height deviation for critical neighbors</summary>
        /// <value>The tolerable height deviation</value>
        [DataMember]
        public double CriticalNeighborToleranceHeightDeviation { get; set; }
        
        /// <summary>Gets or sets a value that represents the tolerable height difference between the bases of critical neighbors</summary>
        /// <value>The tolerable height difference</value>
        [DataMember]
        public double CriticalNeighborTolerableHeightDifference { get; set; }

        /// <summary>Gets or sets a value indicating whether the components' dimensions should be considered to calculate critical neighbours</summary>
        /// <value><c>true</c> if the components' dimensions should be considered to calculate critical neighbours; otherwise, <c>false</c></value>
        [DataMember(Order = 32)]   
        public bool CriticalNeighborUseComponentDimensions { get; set; }

        /// <summary>Gets or sets a value that represents the maximal dimension in x for external components</summary>
        /// <value>The maximal dimension in x for external components</value>
        [DataMember(Order = 32)]
        public double CriticalNeighborComponentDimensionXMax { get; set; }

        /// <summary>Gets or sets a value that represents the maximal dimension in y for external components</summary>
        /// <value>The maximal dimension in y for external components</value>
        [DataMember(Order = 32)]     
        public double CriticalNeighborComponentDimensionYMax { get; set; }

        /// <summary>Gets or sets a value that represents the minimal dimension in x for external components</summary>
        /// <value>The minimal dimension in x for external components</value>
        [DataMember(Order = 32)]     
        public double CriticalNeighborComponentDimensionXMin { get; set; }

        /// <summary>Gets or sets a value that represents the minimal dimension in y for external components</summary>
        /// <value>The minimal dimension in y for external components</value>
        [DataMember(Order = 32)]      
        public double CriticalNeighborComponentDimensionYMin { get; set; }

        #region OverriddenMethods

        /// <summary>Returns a text that represents this object</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // Every calculation parameter is logged in declaration order, so a log line shows the
            // full configuration used for one critical-neighbor calculation.
            StringBuilder sb = new StringBuilder();

            // An empty catch keeps ToString from throwing during logging.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("CriticalNeighborMaxDistanceX: {0}, ", CriticalNeighborMaxDistanceX);
                // The X and Y limits are separate values. This type applies no check that they are
                // non-negative.
                sb.AppendFormatSafe("CriticalNeighborMaxDistanceY: {0}, ", CriticalNeighborMaxDistanceY);
                sb.AppendFormatSafe("CriticalNeighborToleranceHeightDeviation: {0}, ", CriticalNeighborToleranceHeightDeviation);
                sb.AppendFormatSafe("CriticalNeighborTolerableHeightDifference: {0}, ", CriticalNeighborTolerableHeightDifference);
                // The four dimension limits that follow belong to the newer contract group, order
                // 32. Older senders omit them, and they then default to false and 0.
                sb.AppendFormatSafe("CriticalNeighborUseComponentDimensions: {0}, ", CriticalNeighborUseComponentDimensions);
                // With the defaults, both Max and Min are 0, so a consumer applying them as a
                // range would accept only zero-size components. Nothing here enforces Min <= Max.
                sb.AppendFormatSafe("CriticalNeighborComponentDimensionXMax: {0}, ", CriticalNeighborComponentDimensionXMax);
                sb.AppendFormatSafe("CriticalNeighborComponentDimensionYMax: {0}, ", CriticalNeighborComponentDimensionYMax);
                sb.AppendFormatSafe("CriticalNeighborComponentDimensionXMin: {0}, ", CriticalNeighborComponentDimensionXMin);
                sb.AppendFormatSafe("CriticalNeighborComponentDimensionYMin: {0}, ", CriticalNeighborComponentDimensionYMin);
            }
            catch { }

            // The text ends with a trailing ", ".
            return sb.ToString();
        }

        #endregion
    }
}
