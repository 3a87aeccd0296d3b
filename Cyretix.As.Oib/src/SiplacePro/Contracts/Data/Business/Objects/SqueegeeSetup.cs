namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Represents a squeegee setup.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SqueegeeSetup")]
    public class SqueegeeSetup : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        ///Two squeegees (Front and rear).
        /// </summary>
        [DataMember]
        public Dictionary<Squeegee, SqueegeeProcess> SqueegeeProcesses { get; set; }

            /// <summary>
        ///The height of the squeegee when it's dwelling.
        /// </summary>
        [DataMember]
        public int DwellHeight { get; set; }

            /// <summary>
        /// Optional amount that the squeegee is raised above the stencil surface after dispensing paste.
        /// </summary>
        [DataMember]
        public double PrintGap { get; set; }

            /// <summary>
        /// Optional amount of times that the material is dispensed over always being dispensed only once.
        /// </summary>
        [DataMember]
        public int PrintDeposits { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // The setup maps each Squeegee, used as the key, to its motion settings. The
            // documentation expects two entries, front and rear.
            StringBuilder builder = new StringBuilder();
            // The dictionary may be null or its entries may fail to format. Either way, the line
            // is only truncated.
            try
            {
                // The base text comes first.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The squeegee keys are objects, so each key expands through Squeegee's own long
                // ToString inside this line.
                builder.AppendFormatSafe("SqueegeeProcesses: {0}, ", this.SqueegeeProcesses.Log());
                builder.AppendFormatSafe("DwellHeight: {0}, ", this.DwellHeight);
                // PrintGap is optional per its documentation. A value of 0 is logged like any
                // other value.
                builder.AppendFormatSafe("PrintGap: {0}, ", this.PrintGap);
                builder.AppendFormatSafe("PrintDeposits: {0}, ", this.PrintDeposits);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The result may be partial if formatting threw.
            return builder.ToString();
        }
        
        #endregion
    }
}
