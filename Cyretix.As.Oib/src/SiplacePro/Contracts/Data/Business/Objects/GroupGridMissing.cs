/*
 * GroupGridMissing is a data contract for a block of a group grid, given by a first row with a row
 * count and a first column with a column count. GroupGrid holds a list of these blocks. ToString
 * writes the four numbers after the base text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GroupGridMissing : NonServerObjectBase
    {
        [DataMember]
        public int FirstRow { get; set; }
        /// <summary>
        /// Counts are not checked here, so zero or negative values serialize as given.
        /// </summary>
        [DataMember]
        public int NumberOfRows { get; set; }
        [DataMember]
        public int FirstColumn { get; set; }
        [DataMember]
        public int NumberOfColumns { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("FirstRow: {0}, ", FirstRow);
                builder.AppendFormatSafe("NumberOfRows: {0}, ", NumberOfRows);
                builder.AppendFormatSafe("FirstColumn: {0}, ", FirstColumn);
                builder.AppendFormatSafe("NumberOfColumns: {0}, ", NumberOfColumns);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
