namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Download data
    /// </summary>
    [DataContract(Name = "DownloadData", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DownloadData : NonServerObjectBase
    {
        /// <summary>
        /// Last recipe download state data for right gantry (Multi-SIPLACEs).
        /// </summary>
        [DataMember]
        public LastDownloadRecipeData LastDownloadRecipeData1 { get; set; }

        /// <summary>
        /// Last recipe download state data for left gantry (Multi-SIPLACEs).
        /// </summary>
        [DataMember]
        public LastDownloadRecipeData LastDownloadRecipeData2 { get; set; }

        /// <summary>
        /// Last setup download state data.
        /// </summary>
        [DataMember]
        public LastDownloadSetupData LastDownloadSetupData { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The dump starts directly with the first property; this record does not prepend
            // base.ToString() as its siblings do.
            var sb = new System.Text.StringBuilder();
            try
            {
                // A null recipe or setup entry is passed to the formatter as it is. If that
                // throws, the catch below returns the text built so far.
                sb.AppendFormatSafe("LastDownloadRecipeData1: {0}, ", LastDownloadRecipeData1);
                sb.AppendFormatSafe("LastDownloadRecipeData2: {0}, ", LastDownloadRecipeData2);
                sb.AppendFormatSafe("LastDownloadSetupData: {0}, ", LastDownloadSetupData);
            }
            catch {}
            // The returned text may stop partway through if one of the nested objects fails to
            // format.
            return sb.ToString();
        }
    }
}
