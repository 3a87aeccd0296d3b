namespace Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Represents a 3-dimensional point with double coordinates</summary>
    [DataContract(Namespace = ContractConstants.DataNamespace)]
    public class Point3d : NonServerObjectBase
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

        /// <summary>Gets or sets the z value</summary>
        /// <value>The z value</value>
        [DataMember]     
        public double Z { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this point</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // The text is a flat list of "Name: value, " pairs for logging, starting with whatever
            // the base class prints. Every entry ends with ", ", so the result always has a
            // trailing separator.
            StringBuilder sb = new StringBuilder();

            // The empty catch means a failing entry just stops the list at that point. ToString
            // never throws, which matters because it runs inside log calls.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("X: {0}, ", X);
                sb.AppendFormatSafe("Y: {0}, ", Y);
                sb.AppendFormatSafe("Z: {0}, ", Z);
            }
            catch { }

            // If the very first append fails, this returns an empty string, not null.
            return sb.ToString();
        }

        #endregion
    }
}
