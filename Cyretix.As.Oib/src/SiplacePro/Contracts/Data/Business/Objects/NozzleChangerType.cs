    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
    {
        /// <summary>
        /// <para>Represents configuration information for nozzle changers and off-station magazines.</para>
        /// </summary>
        [DataContract(
            Name = "NozzleChangerType",
            Namespace = Constants.NamespaceUriData)]
        public class NozzleChangerType : StaticObjectBase
        {

            /// <summary>
            /// <para>Please use the Name attribute in the parent object. This attribute will be removed.</para>
            /// </summary>
            [DataMember]
            [Obsolete]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.NozzleChangerType ID { get; set; }

            /// <summary>
            /// <para>Head wait time.</para>
            /// </summary>
            [DataMember]
            public int HeadWaitTime { get; set; }

            /// <summary>
            /// This member has no description. It is serialized as an int next to HeadWaitTime,
            /// with no unit stated.
            /// </summary>
            [DataMember]
            public int SysTypeTime { get; set; }

            /// <summary>
            /// <para>Nozzle magazines and their position on the Nozzle Changer</para>
            /// </summary>
            [DataMember]
            public List<NozzleMagazine> NozzleMagazines { get; set; }

            /// <summary>
            /// <para>X axis nozzle changer zero point offset</para>
            /// </summary>
            [DataMember]
            public double OffsetZeroPointX { get; set; }

            /// <summary>
            /// <para>Y axis nozzle changer zero point (ref.) offset</para>
            /// </summary>
            [DataMember]
            public double OffsetZeroPointY { get; set; }

            /// <summary>
            /// <para>X axis magazine size</para>
            /// </summary>
            [DataMember]
            public double SizeX { get; set; }

            /// <summary>
            /// <para>Y axis magazine size</para>
            /// </summary>
            [DataMember]
            public double SizeY { get; set; }

            /// <summary>
            /// <para>Magazine color.</para>
            /// </summary>
            [DataMember]
            public System.Drawing.Color Color { get; set; }

            /// <summary>
            /// <para>Draw points, dictionary key = Magazine Number, value = Draw Point</para>
            /// </summary>
            [DataMember]
            public Dictionary<int, Point3d> DrawPoints { get; set; }

            /// <summary>
            /// <para>A list of all magazine types that can fit on this nozzle changer. (e.g. Small or Big)</para>
            /// </summary>
            [DataMember]
            public List<NozzleMagazineType> AllowedNozzleMagazineTypes { get; set; }

            /// <summary>
            /// <para>Defines what sort of Nozzles can be placed in this changer. (Obsolete - DateObsolete = "16/11/2010 16:01:00")</para>
            /// </summary>
            [DataMember]
            public int PossibleNozzleSort { get; set; }

            /// <summary>
            /// <para>true if it's a nozzle per station. false if it's a nozzle per magazine.</para>
            /// </summary>
            [DataMember]
            public bool NozzlePerReceptacle { get; set; }

            /// <summary>
            /// <para>Magazine Location Offset, Dictionary key = Magazine number, value = Offset (3D point)</para>
            /// </summary>
            [DataMember]
            public Dictionary<int, Point3d> MagazineLocationOffsets { get; set; }

            /// <summary>
            /// <para>Defines if the magazines should be in a fixed order or if they can be in any order on the changer</para>
            /// </summary>
            [DataMember]
            public bool FixedMagazineConfiguration { get; set; }

            /// <summary>
            /// <para>Indicates which station this nozzle changer belongs to on machines with adjustable nozzle changers and more than one station.   For non-adjustable nozzle changers this is the value of the station device that can access this nozzle changer.  On machines with adjustable nozzle changers for which this value is 0, this nozzle changer belongs to both station devices.   Valid values:  0, 1, 2   The default value is:  0</para>
            /// </summary>
            [DataMember(Order=1)]
            public Int32 StationDeviceId { get; set; }

            /// <summary>
            /// <para>* Obsolete * Please use the new ID property instead. (DateObsolete = "07/24/2007 04:08:45")</para>
            /// </summary>
            [DataMember(Order=16)]
            public Int32 ID_Int { get; set; }
            
            /// <summary>
            /// <para>Render this object in a human-readable manner.</para>
            /// </summary>
            public override string ToString() {
                // The obsolete ID of the enum type is not logged. Only ID_Int appears, and it
                // appears first after the base text.
                var sFormattedValues = new System.Text.StringBuilder();

                // Any exception from formatting the collections is swallowed. Every field after
                // the failing one is missing from the returned text.
                try {
                    // Base text first, so identifying values lead the line.
                    sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                    sFormattedValues.AppendFormatSafe("ID_Int: {0}, ", this.ID_Int);
                    sFormattedValues.AppendFormatSafe("HeadWaitTime: {0}, ", this.HeadWaitTime);
                    sFormattedValues.AppendFormatSafe("SysTypeTime: {0}, ", this.SysTypeTime);
                    // The collection values go through Log(), while the scalar values are
                    // formatted directly.
                    sFormattedValues.AppendFormatSafe("NozzleMagazines: {0}, ", this.NozzleMagazines.Log());
                    sFormattedValues.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                    sFormattedValues.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                    sFormattedValues.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                    sFormattedValues.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                    // System.Drawing.Color is written using its own ToString form.
                    sFormattedValues.AppendFormatSafe("Color: {0}, ", this.Color);
                    // DrawPoints and MagazineLocationOffsets are both keyed by magazine number, so
                    // the same key in each refers to the same magazine.
                    sFormattedValues.AppendFormatSafe("DrawPoints: {0}, ", this.DrawPoints.Log());
                    sFormattedValues.AppendFormatSafe("AllowedNozzleMagazineTypes: {0}, ", this.AllowedNozzleMagazineTypes.Log());
                    sFormattedValues.AppendFormatSafe("PossibleNozzleSort: {0}, ", this.PossibleNozzleSort);
                    sFormattedValues.AppendFormatSafe("NozzlePerReceptacle: {0}, ", this.NozzlePerReceptacle);
                    sFormattedValues.AppendFormatSafe("MagazineLocationOffsets: {0}, ", this.MagazineLocationOffsets.Log());
                    sFormattedValues.AppendFormatSafe("FixedMagazineConfiguration: {0}, ", this.FixedMagazineConfiguration);
                    // The documented valid values are 0, 1 and 2. A 0 on a machine with adjustable
                    // nozzle changers means the changer belongs to both station devices, so a 0
                    // here does not mean the value is unset.
                    sFormattedValues.AppendFormatSafe("StationDeviceId: {0}, ", this.StationDeviceId);
                }
                catch { }
                // The result is never null, but it may be partial.
                return sFormattedValues.ToString();
            }
        }
    }
