namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// This object represents a runtime instance of the 3D-point used within the set-up description. </summary>
    [DataContractAttribute(Name = "Point3d", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Point3d : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the x position.
        /// </summary>
        [DataMember]
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the y position.
        /// </summary>
        [DataMember]
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the z position.
        /// </summary>
        [DataMember]
        public double Z { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Exceptions are swallowed so a logging call cannot abort the caller; the result may
            // be cut short.
            try
            { 
                // Base text comes first so every object's log line starts with the same common
                // fields before X, Y and Z.
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                ExtensionMethods.AppendFormatSafe(sb, "X: {0}, ", X);
                ExtensionMethods.AppendFormatSafe(sb, "Y: {0}, ", Y);
                // Each entry ends with ", ", so the string always carries a trailing separator;
                // parsers of these logs must allow it.
                ExtensionMethods.AppendFormatSafe(sb, "Z: {0}, ", Z);
            }
            catch { }
            return sb.ToString();
        }
    }
}
