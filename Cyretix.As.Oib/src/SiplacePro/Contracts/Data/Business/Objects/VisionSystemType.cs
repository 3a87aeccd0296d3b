using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using BusinessTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Business Object Class for vision system type.
    /// </summary>
    [DataContract(Name = "VisionSystemType", Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class VisionSystemType : StaticObjectBase
    {
        #region Properties

        /// <summary>
        ///  Type of vision system. DEPRECATED! USE VisionSysType_Int
        /// </summary>
        [DataMember]
        [Obsolete]
        public BusinessTypes.VisionSystemType VisionSysType { get; set; }

        /// <summary>
        ///  The description of the vision capabilities
        /// </summary>
        /// <value>
        /// A combination of enum VisionCapabilities flags (see Type definition)
        /// </value>
        [DataMember]
        public int VisionCapabilities { get; set; }

        /// <summary>
        /// List of supported camera types, which can be connected
        /// </summary>
        [DataMember]
        [Obsolete]
        public List<BusinessTypes.ResourceIDs> SupportedCameraTypes { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the visions system type object property 'VisionSysType'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int VisionSysType_Int { get; set; }

        /// <summary>
        /// Gets or sets the numeric values of the visions system type object property 'SupportedCameraTypes'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public List<int> SupportedCameraTypes_Int { get; set; }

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
            // The text is built up piece by piece so that whatever was appended before an
            // exception is still returned.
            StringBuilder logMsg = new StringBuilder();
            try
            {
                // Starts with the base object text so the log line carries the shared identity
                // fields before the vision-specific ones.
                logMsg.AppendFormatSafe("{0}, ", base.ToString());
                logMsg.AppendFormatSafe("VisionSysType_Int: {0}, ", this.VisionSysType_Int);
                logMsg.AppendFormatSafe("VisionCapabilities: {0}, ", this.VisionCapabilities);
                // Log() is called on the list directly, so a null SupportedCameraTypes_Int may
                // throw here; the empty catch then leaves the text ending after
                // VisionCapabilities.
                logMsg.AppendFormatSafe("SupportedCameraTypes_Int: {0}, ", this.SupportedCameraTypes_Int.Log());
            }
            catch
            {
            }

            // Never throws: any failure above yields a partial or empty string, which keeps
            // logging calls from breaking the caller.
            return logMsg.ToString();
        }

        #endregion
    }
}
