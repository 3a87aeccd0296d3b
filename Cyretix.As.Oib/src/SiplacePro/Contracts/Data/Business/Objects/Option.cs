/*
 * A serializable record of three integers, all of which ToString writes.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using System.Runtime.Serialization;

    [DataContract(Name="Option", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Option : NonServerObjectBase
    {
        [DataMember]
        public int OptionID { get; set; }
        [DataMember]
        public int StationOptions { get; set; }
        /// <summary>
        /// Order=9 places SubID after OptionID and StationOptions, which have no Order and are
        /// written first, by name.
        /// </summary>
        [DataMember(Order=9)]
        public int SubID { get; set; }

        /// <summary>
        /// If base.ToString() or any append throws, the empty catch returns whatever text was built
        /// so far.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("OptionID: {0}, ", this.OptionID);
                sb.AppendFormatSafe("StationOptions: {0}, ", this.StationOptions);
                sb.AppendFormatSafe("SubID: {0}, ", this.SubID);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
