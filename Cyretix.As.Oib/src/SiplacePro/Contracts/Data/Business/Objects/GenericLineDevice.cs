/*
 * Describes a generic device in a production line as a named data contract. It holds a network
 * name and an Int32 address, a software version, a device type code, X/Y/Z sizes and zero-point
 * offsets, draw points, custom properties, external links, a color, a manufacturer, an equipment
 * id and comments. Comments come in two shapes: the obsolete Comments_CR, whose pairs have Int32
 * keys, and Comments_CR_Long with Int64 keys. They are separate stores, and only the latter is
 * logged. Unordered members serialize first in alphabetical order, then DeviceManufacturer and
 * EquipmentId (Order 24), then Comments_CR_Long (Order 26).
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.Common.Utilities;
	using System.Drawing;


    #region GenericLineDevice
    /// <summary>
    /// Derives from NamedObjectBase rather than NonServerObjectBase, so ToString starts with that
    /// base class's text.
    /// </summary>
    [DataContract(Name = "GenericLineDevice", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GenericLineDevice : NamedObjectBase
    {
            [DataMember]
            public System.String IPName
            {
                get;
                set;
            }

            /// <summary>
            /// Kept as a plain Int32. Nothing here links it to IPName or validates it.
            /// </summary>
            [DataMember]
            public System.Int32 IPAddress
            {
                get;
                set;
            }

            /// <summary>
            /// Nothing here copies entries between this dictionary and Comments_CR_Long, so writing
            /// one leaves the other unchanged.
            /// </summary>
            [DataMember]
            [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
            public System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.KeyValuePair<System.Int32, System.String>> Comments_CR
            {
                get;
                set;
            }

            [DataMember]
            public System.String SoftwareVersion
            {
                get;
                set;
            }

            [DataMember]
            public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks
            {
                get;
                set;
            }

            [DataMember]
            public System.Int32 DeviceType_Int
            {
                get;
                set;
            }

            [DataMember]
            public System.Double SizeX
            {
                get;
                set;
            }

            [DataMember]
            public System.Double SizeY
            {
                get;
                set;
            }

            [DataMember]
            public System.Double SizeZ
            {
                get;
                set;
            }

            [DataMember]
            public System.Double OffsetZeroPointX
            {
                get;
                set;
            }

            [DataMember]
            public System.Double OffsetZeroPointY
            {
                get;
                set;
            }

            [DataMember]
            public System.Double OffsetZeroPointZ
            {
                get;
                set;
            }

            /// <summary>
            /// Keyed by Int32. The dictionary is not created here, so it is null until assigned,
            /// and its iteration order is not defined by key.
            /// </summary>
            [DataMember]
            public System.Collections.Generic.Dictionary<System.Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> DrawPoints
            {
                get;
                set;
            }

            /// <summary>
            /// Keyed by string. Like the other collections, it starts as null and is rendered by
            /// ToString through Log.
            /// </summary>
            [DataMember]
            public System.Collections.Generic.Dictionary<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension> CustomProperties
            {
                get;
                set;
            }

            /// <summary>
            /// A struct, so an unset value is Color.Empty rather than null.
            /// </summary>
            [DataMember]
            public System.Drawing.Color Color
            {
                get;
                set;
            }

            /// <summary>
            /// DeviceManufacturer and EquipmentId share Order 24, so the alphabetical rule puts
            /// DeviceManufacturer first between them. Both stay null when missing from incoming
            /// data.
            /// </summary>
            [DataMember(Order = 24)]
            public System.String DeviceManufacturer
            {
                get;
                set;
            }

            [DataMember(Order = 24)]
            public System.String EquipmentId
            {
                get;
                set;
            }

            /// <summary>
            /// Order 26 makes this the last of the class's own members in the serialized data. When
            /// missing, it stays null.
            /// </summary>
            [DataMember(Order = 26)]
            public System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.KeyValuePair<System.Int64, System.String>> Comments_CR_Long
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// The four collections go through Log, while scalars and Color are formatted directly. A
        /// throw at any step, such as from one of the Log calls, ends the list early and returns
        /// the text so far. The obsolete Comments_CR is never written here.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("IPName: {0}, ", IPName);
                result.AppendFormatSafe("IPAddress: {0}, ", IPAddress);
                result.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                result.AppendFormatSafe("SoftwareVersion: {0}, ", SoftwareVersion);
                result.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                result.AppendFormatSafe("DeviceType_Int: {0}, ", DeviceType_Int);
                result.AppendFormatSafe("SizeX: {0}, ", SizeX);
                result.AppendFormatSafe("SizeY: {0}, ", SizeY);
                result.AppendFormatSafe("SizeZ: {0}, ", SizeZ);
                result.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                result.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                result.AppendFormatSafe("OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
                result.AppendFormatSafe("DrawPoints: {0}, ", DrawPoints.Log());
                result.AppendFormatSafe("CustomProperties: {0}, ", CustomProperties.Log());
                result.AppendFormatSafe("Color: {0}, ", Color);
                result.AppendFormatSafe("DeviceManufacturer: {0}, ", DeviceManufacturer);
                result.AppendFormatSafe("EquipmentId: {0}, ", EquipmentId);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // GenericLineDevice
}
