/*
 * Carries line control state as a serializable data contract: three dictionaries keyed by Identity
 * hold download data, next-manufactured data and connection information. The only logic is
 * ToString, which flattens the object into one log line. ConnectionInformation has Order=23, so
 * the DataContractSerializer writes it after the two dictionaries that have no explicit order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// LineControlData Data Object
    /// </summary>
    [DataContractAttribute(Name="LineControlData", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineControlData : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// DownloadData Class
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, DownloadData> DownloadData { get; set; }
        
        /// <summary>
        /// NextManufacturedData Class
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, NextManufacturedData> NextManufacturedData { get; set; }
        
        /// <summary>
        /// ConnectionInformation Class
        /// </summary>
        [DataMemberAttribute(Order=23)]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, DeviceConnectionInfo> ConnectionInformation { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // The empty catch below swallows any exception from the base summary or a Log call, so
            // the text built up to that point is returned instead of an exception.
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("DownloadData: {0}, ", this.DownloadData.Log());
                result.AppendFormatSafe("NextManufacturedData: {0}, ", this.NextManufacturedData.Log());
                // The label written here is ConnectionInformations rather than the property name,
                // so searches through log output must use this plural form.
                result.AppendFormatSafe("ConnectionInformations: {0}, ", this.ConnectionInformation.Log());
            }
            catch {
            }
            return result.ToString();
        }
    }
}
