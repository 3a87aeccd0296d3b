namespace Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Represents a point of a polygon (x/y-coordinate)</summary>
    [DataContract(Namespace = ContractConstants.DataNamespace)]
    public class PolygonPoint : NonServerObjectBase
    {       
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets the x value</summary>
        /// <value>The x value</value>
        [DataMember]     
        public double X { get; set; }

        /// <summary>Gets or sets the y value</summary>
        /// <value>The y value</value>
        [DataMember]     
        public double Y { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this polygon point</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // This builds the same comma-separated log text as Point3d, but without Z. The result
            // ends with a trailing ", ".
            StringBuilder sb = new StringBuilder();

            // Any exception is swallowed so that logging never throws from here.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("X: {0}, ", X);
                sb.AppendFormatSafe("Y: {0}, ", Y);
            }
            catch { }

            // This returns only the text built before any failure.
            return sb.ToString();
        }

        #endregion
    }
}
