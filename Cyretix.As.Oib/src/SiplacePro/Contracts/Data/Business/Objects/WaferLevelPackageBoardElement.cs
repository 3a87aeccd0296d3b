using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    /// <summary>
    /// Wafer Level Package Board Element Class
    /// </summary>
    [DataContract(Name = "WaferLevelPackageBoardElement", Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class WaferLevelPackageBoardElement : NonServerObjectBase
    {
        #region Properties

        /// <summary>
        /// The board location in the grid
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new GridBoard_Long property instead.")]
        public int GridBoard 
        { 
            // GridBoard is only a view over GridBoard_Long, so both data members always serialize
            // the same value.
            get
            {
                // The cast to int drops the high bits, so a grid location above int.MaxValue reads
                // back wrong through this legacy property.
                return (int) GridBoard_Long; 
            }
            set
            {
                // An int widens to long without loss, so writing through the legacy property never
                // truncates.
                this.GridBoard_Long = value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric value of the wafer level package board element object property 'BoardOrientation'.
        /// </summary>
        [DataMember]
        public int BoardOrientation_Int { get; set; } 
        
        /// <summary>
        /// Gets or sets the value for ExplicitOffsetX
        /// </summary>
        [DataMember]
        public double ExplicitOffsetX { get; set; }
        
        /// <summary>
        /// Gets or sets the value for ExplicitOffsetY
        /// </summary>
        [DataMember]
        public double ExplicitOffsetY { get; set; }
        
        /// <summary>
        /// Gets or sets the value for MoldingCenterOffsetX
        /// </summary>
        [DataMember]
        public double MoldingCenterOffsetX { get; set; }
        
        /// <summary>
        /// Gets or sets the value for MoldingCenterOffsetY
        /// </summary>
        [DataMember]
        public double MoldingCenterOffsetY { get; set; }
        
        /// <summary>
        /// Gets or sets the value for MoldingFactorNumeratorX
        /// </summary>
        [DataMember]
        public double MoldingFactorNumeratorX { get; set; }
        
        /// <summary>
        /// Gets or sets the value for MoldingFactorDenominatorX
        /// </summary>
        [DataMember]
        public double MoldingFactorDenominatorX { get; set; }
        
        /// <summary>
        /// Gets or sets the value for MoldingFactorNumeratorY
        /// </summary>
        [DataMember]
        public double MoldingFactorNumeratorY { get; set; }
        
        /// <summary>
        /// Gets or sets the value for MoldingFactorDenominatorY
        /// </summary>
        [DataMember]
        public double MoldingFactorDenominatorY { get; set; }
        
        /// <summary>
        /// Gets or sets the value for the Recipe
        /// </summary>
        [DataMember]
        public int Recipe { get; set; }

        /// <summary>
        /// The board location in the grid
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueLong)]
        public long GridBoard_Long { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Partial text survives an exception because the builder is filled before the catch
            // swallows it.
            StringBuilder logMsg = new StringBuilder();
            try
            {
                logMsg.AppendFormatSafe("{0}, ", base.ToString());
                // Only the long grid value is logged; the int GridBoard is derived from it and
                // would repeat it.
                logMsg.AppendFormatSafe("GridBoard_Long: {0}, ", this.GridBoard_Long);
                logMsg.AppendFormatSafe("BoardOrientation_Int: {0}, ", this.BoardOrientation_Int);
                logMsg.AppendFormatSafe("ExplicitOffsetX: {0}, ", this.ExplicitOffsetX);
                logMsg.AppendFormatSafe("ExplicitOffsetY: {0}, ", this.ExplicitOffsetY);
                logMsg.AppendFormatSafe("MoldingCenterOffsetX: {0}, ", this.MoldingCenterOffsetX);
                logMsg.AppendFormatSafe("MoldingCenterOffsetY: {0}, ", this.MoldingCenterOffsetY);
                logMsg.AppendFormatSafe("MoldingFactorNumeratorX: {0}, ", this.MoldingFactorNumeratorX);
                logMsg.AppendFormatSafe("MoldingFactorDenominatorX: {0}, ", this.MoldingFactorDenominatorX);
                logMsg.AppendFormatSafe("MoldingFactorNumeratorY: {0}, ", this.MoldingFactorNumeratorY);
                logMsg.AppendFormatSafe("MoldingFactorDenominatorY: {0}, ", this.MoldingFactorDenominatorY);
                logMsg.AppendFormatSafe("Recipe: {0}, ", this.Recipe);
            }
            catch
            {
            }

            // Returns whatever was appended; exceptions are swallowed so logging cannot fail the
            // caller.
            return logMsg.ToString();
        }

        #endregion
    }
}
