/*
 * Holds one placement of the component: its designator, X and Y offsets, level, angle and the Omit
 * and Exclusive flags, all copied unchanged from the contract row.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow : CommonQueryResultBase
    {
        internal QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow row, Session session)
            : base(session)
        {
            ReferenceDesignator = row.ReferenceDesignator;
            // Offsets and angle are stored as the contract's doubles. No unit conversion or
            // rounding happens here, so values pass through exactly as received.
            OffsetX = row.OffsetX;
            OffsetY = row.OffsetY;
            // Level is copied as an int with no range check.
            Level = row.Level;
            Angle = row.Angle;
            Omit = row.Omit;
            Exclusive = row.Exclusive;
        }
        public string ReferenceDesignator { get; private set; }
        public double OffsetX { get; private set; }
        public double OffsetY { get; private set; }
        public int Level { get; private set; }
        public double Angle { get; private set; }
        public bool Omit { get; private set; }
        public bool Exclusive { get; private set; }
        /// <summary>
        /// The fields print in constructor order, e.g. ReferenceDesignator: 'R1',OffsetX:
        /// '1.5',…,Exclusive: 'False',. A throw mid-way returns the text built so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
                sb.AppendFormatSafe("OffsetX: '{0}',", OffsetX);
                sb.AppendFormatSafe("OffsetY: '{0}',", OffsetY);
                sb.AppendFormatSafe("Level: '{0}',", Level);
                sb.AppendFormatSafe("Angle: '{0}',", Angle);
                sb.AppendFormatSafe("Omit: '{0}',", Omit);
                sb.AppendFormatSafe("Exclusive: '{0}',", Exclusive);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
