/*
 * Holds one placement on a list: the component and shape identities resolved through GetIdentity,
 * plus the designator, offsets, level, angle and the Omit and Exclusive flags copied unchanged. It
 * matches the per-component coordinate row with the two identities added, because this result is
 * not limited to one component.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow : CommonQueryResultBase
    {
        internal QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow row, Session session)
            : base(session)
        {
            // Shape is resolved before component; ToString lists component first.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            ReferenceDesignator = row.ReferenceDesignator;
            // Offsets, level and angle are taken as received. Nothing here checks, converts or
            // normalizes them, so an angle outside any expected range passes through.
            OffsetX = row.OffsetX;
            OffsetY = row.OffsetY;
            Level = row.Level;
            Angle = row.Angle;
            Omit = row.Omit;
            Exclusive = row.Exclusive;
        }
        public Identity ComponentShapeIdentity { get; private set; }
        public Identity ComponentIdentity { get; private set; }
        public string ReferenceDesignator { get; private set; }
        public double OffsetX { get; private set; }
        public double OffsetY { get; private set; }
        public int Level { get; private set; }
        public double Angle { get; private set; }
        public bool Omit { get; private set; }
        public bool Exclusive { get; private set; }
        public override string ToString()
        {
            // Nine Name: 'value', pieces are joined with no separator. A throw in any piece ends
            // the output at that point rather than reaching the caller.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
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
