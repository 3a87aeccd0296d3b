/*
 * Describes one Gerber file for transfer: its raw content wrapped in a StreamWrapper, its source
 * file name, and a placement transform made of offsets, scale and angle. It also holds a
 * coordinate-system code and per-layer display settings, and ToString turns all of these into one
 * log line.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GerberFile", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GerberFile : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Holds the file content itself. ToString formats it with {0}, so the log shows whatever
        /// the wrapper's own ToString returns.
        /// </summary>
        [DataMember]
        public StreamWrapper RawGerberData { get; set; }

        [DataMember]
        public string OriginalFileName { get; set; }

        [DataMember]
        public double OffsetX { get; set; }

        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// The layer list is logged through the Log() extension rather than List's own ToString,
        /// which would print only the type name.
        /// </summary>
        [DataMember]
        public List<GerberLayerDisplaySetting> GerberLayerDisplaySettings { get; set; }

        [DataMember]
        public double Scale { get; set; }

        [DataMember]
        public double Angle { get; set; }

        [DataMember]
        public int CoordSys_Int { get; set; }

        [DataMember]
        public bool ConsiderBoardSideCoordSysUponRendering { get; set; }

        /// <summary>
        /// Appends the fields in declaration order, each as "Name: value, ", so the result ends
        /// with a trailing comma and space. The empty catch means an exception from any step leaves
        /// the text built up to that point.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("RawGerberData: {0}, ", RawGerberData);
                log.AppendFormatSafe("OriginalFileName: {0}, ", OriginalFileName);
                log.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                log.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                log.AppendFormatSafe("GerberLayerDisplaySettings: {0}, ", GerberLayerDisplaySettings.Log());
                log.AppendFormatSafe("Scale: {0}, ", Scale);
                log.AppendFormatSafe("Angle: {0}, ", Angle);
                log.AppendFormatSafe("CoordSys_Int: {0}, ", CoordSys_Int);
                log.AppendFormatSafe("ConsiderBoardSideCoordSysUponRendering: {0}, ", ConsiderBoardSideCoordSysUponRendering);
            }
            catch { }
            return log.ToString();
        }
    }
}
