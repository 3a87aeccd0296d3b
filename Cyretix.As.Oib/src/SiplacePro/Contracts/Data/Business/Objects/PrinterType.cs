/*
 * Holds a printer type's three sizes, zero-point offsets, int-keyed draw points, a default
 * software version string and its static conveyor systems as a data contract, on top of what
 * StaticObjectBase provides. The DataMember attributes carry no Name, so each element on the wire
 * takes its property's name, and renaming a property breaks exchange with peers that use the old
 * contract. ToString joins the base text and every member into one comma-separated line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Printer Type.
    /// </summary>
    [DataContract(Name = "PrinterType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterType : StaticObjectBase
    {
        #region SizeX

        /// <summary>
        /// Members without an Order are written before any ordered member, in alphabetical order by
        /// name, after the base class members.
        /// </summary>
        [DataMember]
        public double SizeX { get; set; }

        #endregion SizeX

        #region SizeY

        [DataMember]
        public double SizeY { get; set; }

        #endregion SizeY

        #region SizeZ

        [DataMember]
        public double SizeZ { get; set; }

        #endregion SizeZ

        #region OffsetZeroPointX

        [DataMember]
        public double OffsetZeroPointX { get; set; }

        #endregion OffsetZeroPointX

        #region OffsetZeroPointY

        [DataMember]
        public double OffsetZeroPointY { get; set; }

        #endregion OffsetZeroPointY

        #region OffsetZeroPointZ

        [DataMember]
        public double OffsetZeroPointZ { get; set; }

        #endregion OffsetZeroPointZ

        #region DrawPoints

        /// <summary>
        /// No constructor creates this dictionary, and deserialization does not run constructors,
        /// so it stays null when the element is absent from a message.
        /// </summary>
        [DataMember]
        public Dictionary<int, Point3d> DrawPoints { get; set; }

        #endregion DrawPoints

        #region DefaultSoftwareVersion

        [DataMember]
        public String DefaultSoftwareVersion { get; set; }

        #endregion DefaultSoftwareVersion

        #region StaticConveyorSystems

        /// <summary>
        /// Order 26 puts this list after all unordered members on the wire, and a sender that omits
        /// it leaves the list null on the receiving side.
        /// </summary>
        [DataMember(Order = 26)]
        public List<StaticPrinterConveyorSystem> StaticConveyorSystems { get; set; }

        #endregion StaticConveyorSystems

        #region ToString

        /// <summary>
        /// Each labeled value ends in ", ", so the result always carries a trailing comma and
        /// space.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // An exception from any formatting call is swallowed, and the text appended up to that
            // point is returned instead.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                stringBuilder.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                stringBuilder.AppendFormatSafe("SizeZ: {0}, ", this.SizeZ);
                stringBuilder.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                stringBuilder.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                stringBuilder.AppendFormatSafe("OffsetZeroPointZ: {0}, ", this.OffsetZeroPointZ);
                stringBuilder.AppendFormatSafe("DrawPoints: {0}, ", this.DrawPoints.Log());
                stringBuilder.AppendFormatSafe("DefaultSoftwareVersion: {0}, ", this.DefaultSoftwareVersion);
                stringBuilder.AppendFormatSafe("StaticConveyorSystems: {0}, ", this.StaticConveyorSystems.Log());
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion
    }
}
