/*
 * Describes one division of a fixed processing feeder: an integer ID, X/Y/Z offsets, X/Y sizes, a
 * shape and a display color. The shape is given both as an obsolete Shape2D and as an Int32. There
 * are also X/Y area offsets. Unordered members serialize first in alphabetical order, then
 * Shape_Int (Order 16), then AreaOffsetX and AreaOffsetY (Order 26). ToString writes the members
 * after the base text but leaves out the obsolete Shape.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Text;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.Common.Utilities;
	using System.Drawing;


    #region FixedProcessingFeederDivision
    [DataContract(Name = "FixedProcessingFeederDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FixedProcessingFeederDivision : NonServerObjectBase
    {
            [DataMember]
            public System.Int32 ID
            {
                get;
                set;
            }

            [DataMember]
            public System.Double OffsetX
            {
                get;
                set;
            }

            [DataMember]
            public System.Double OffsetY
            {
                get;
                set;
            }

            [DataMember]
            public System.Double OffsetZ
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

            /// <summary>
            /// Shape and Shape_Int are separate auto-properties. Nothing in this class converts one
            /// into the other, so setting one leaves the other unchanged.
            /// </summary>
            [DataMember]
            [System.Obsolete]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Shape2D Shape
            {
                get;
                set;
            }

            /// <summary>
            /// System.Drawing.Color is a struct, so an unset value is Color.Empty rather than null.
            /// </summary>
            [DataMember]
            public System.Drawing.Color Color
            {
                get;
                set;
            }

            /// <summary>
            /// If it is missing from incoming data, it stays 0.
            /// </summary>
            [DataMember(Order = 16)]
            public System.Int32 Shape_Int
            {
                get;
                set;
            }

            /// <summary>
            /// Both area offsets share Order 26, so the alphabetical rule applies between them and
            /// AreaOffsetX comes before AreaOffsetY.
            /// </summary>
            [DataMember(Order = 26)]
            public System.Double AreaOffsetX
            {
                get;
                set;
            }

            [DataMember(Order = 26)]
            public System.Double AreaOffsetY
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Output follows a fixed list in which Shape_Int comes before Color, unlike the
        /// declaration order. Any exception drops the remaining pairs and returns the text so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ID: {0}, ", ID);
                result.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                result.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                result.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                result.AppendFormatSafe("SizeX: {0}, ", SizeX);
                result.AppendFormatSafe("SizeY: {0}, ", SizeY);
                result.AppendFormatSafe("Shape_Int: {0}, ", Shape_Int);
                result.AppendFormatSafe("Color: {0}, ", Color);
				result.AppendFormatSafe("AreaOffsetX: {0}, ", AreaOffsetX);
				result.AppendFormatSafe("AreaOffsetY: {0}, ", AreaOffsetY);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FixedProcessingFeederDivision
}
