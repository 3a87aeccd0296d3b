namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;

    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Describes a rectangular network of tracks on an outlet or inlet.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "StartEndTrackArea")]
    public class StartEndTrackArea : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        /// First track of the area.
        /// </summary>
        [DataMember]
        public int StartTrack { get; set; }

            /// <summary>
        /// Last track of the area.
        /// </summary>
        [DataMember]
        public int EndTrack { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // This record logs only the inclusive first and last track of the area.
            StringBuilder builder = new StringBuilder();
            // Exceptions are swallowed so logging never throws.
            try
            {
                // The base text comes first.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Start is written before end. Nothing here enforces that StartTrack is not
                // greater than EndTrack.
                builder.AppendFormatSafe("StartTrack: {0}, ", this.StartTrack);
                builder.AppendFormatSafe("EndTrack: {0}, ", this.EndTrack);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The text may be partial if a step failed.
            return builder.ToString();
        }
        
        #endregion
    }
}
