    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
    {
        /// <summary>
        /// <para>Represents a type of magazine that can occupy a receptacle on a nozzle changer.</para>
        /// </summary>
        [DataContract(
            Name = "NozzleMagazineType",
            Namespace = Constants.NamespaceUriData)]
        public class NozzleMagazineType : StaticObjectBase
        {


            /// <summary>
            /// <para>* OBSOLETE * Defines what sort of LCs this magazine is made for.</para>
            /// </summary>
            [DataMember]
            [Obsolete]
            public NozzleSort NozzleSort { get; set; }

            /// <summary>
            /// <para>* Obsolete * Please use fiducial and mapping within fiducial type.</para>
            /// </summary>
            [DataMember]
            public Fiducial Fiducial { get; set; }

            /// <summary>
            /// <para>MC color.</para>
            /// </summary>
            [DataMember]
            public System.Drawing.Color Color { get; set; }

            /// <summary>
            /// <para>X axis size of MC.</para>
            /// </summary>
            [DataMember]
            public double SizeX { get; set; }

            /// <summary>
            /// <para>Y axis size of MC.</para>
            /// </summary>
            [DataMember]
            public double SizeY { get; set; }

            /// <summary>
            /// <para>X axis offset to point zero of MC.</para>
            /// </summary>
            [DataMember]
            public double OffsetZeroPointX { get; set; }

            /// <summary>
            /// <para>Y axis offset to point zero of MC.</para>
            /// </summary>
            [DataMember]
            public double OffsetZeroPointY { get; set; }

            /// <summary>
            /// <para>For future use.</para>
            /// </summary>
            [DataMember]
            public Dictionary<int, Point3d> DrawPoints { get; set; }

            /// <summary>
            /// <para>Contains ReceptacleNC mappings (e.g. SiplaceNozzleType mapped to Oi NozzleType). The relative position of the ReceptacleNC within the dictionary represents the physical position it occupies on the NozzleMagazine. (e.g. ReceptacleNCs[0] is the first item in the list)</para>
            /// </summary>
            [DataMember]
            public Dictionary<int, ReceptacleNC> ReceptacleNCs { get; set; }

            /// <summary>
            /// <para>Returns true if this manzelMagazine Is per Nozzle, false if it's per Station</para>
            /// </summary>
            [DataMember]
            public bool NozzlePerReceptacle { get; set; }

            /// <summary>
            /// <para>Indicates the maximum number of different magazine types that can be on the Nozzle Changer.</para>
            /// </summary>
            [DataMember]
            public int MCNumber { get; set; }

            /// <summary>
            /// <para>* Obsolete * Please use the new NozzleSort property instead. The type of nozzles supported by this magazine type.  See the NozzleSort enum static type for more information. (DateObsolete = "2/26/2009")</para>
            /// </summary>
            [DataMember(Order=16)]
            public Int32 NozzleSort_Int { get; set; }
            
            /// <summary>
            /// <para>Render this object in a human-readable manner.</para>
            /// </summary>
            public override string ToString() {
                // The obsolete NozzleSort enum is not logged. NozzleSort_Int comes first after the
                // base text.
                var sFormattedValues = new System.Text.StringBuilder();
                
                // Any exception, such as one from Fiducial's own ToString or from Log(), is
                // swallowed. The fields after it are then missing from the text.
                try {
                    sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                    sFormattedValues.AppendFormatSafe("NozzleSort_Int: {0}, ", this.NozzleSort_Int);
                    // Fiducial is formatted through its own ToString rather than Log().
                    sFormattedValues.AppendFormatSafe("Fiducial: {0}, ", this.Fiducial);
                    // Color is written using the System.Drawing.Color ToString form.
                    sFormattedValues.AppendFormatSafe("Color: {0}, ", this.Color);
                    sFormattedValues.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
                    sFormattedValues.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
                    sFormattedValues.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                    sFormattedValues.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                    sFormattedValues.AppendFormatSafe("DrawPoints: {0}, ", this.DrawPoints.Log());
                    // ReceptacleNCs are described as ordered by physical position, but Dictionary
                    // enumeration order is not guaranteed by its keys. The logged order may
                    // therefore differ from key order.
                    sFormattedValues.AppendFormatSafe("ReceptacleNCs: {0}, ", this.ReceptacleNCs.Log());
                    sFormattedValues.AppendFormatSafe("NozzlePerReceptacle: {0}, ", this.NozzlePerReceptacle);
                    // MCNumber is the documented maximum count of different magazine types on a
                    // changer, not an index.
                    sFormattedValues.AppendFormatSafe("MCNumber: {0}, ", this.MCNumber);
                }
                catch { }
                // The result is never null, but it may be partial.
                return sFormattedValues.ToString();
            }
        }
    }
