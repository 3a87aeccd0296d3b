namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// The component position.
    /// </summary>
    [DataContractAttribute(Name = "Position", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Position : NonServerObjectBase
    {
        /// <summary>
        /// The hand coord sys
        /// </summary>
        [DataMember]
        [Obsolete]
        public Handedness HandCoordSys { get; set; }

        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        [DataMember]
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        [DataMember]
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the z.
        /// </summary>
        [DataMember]
        public double Z { get; set; }

        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// The hand coord sys
        /// </summary>
        [DataMember(Order=16)]
        public int HandCoordSys_Int { get; set; }


        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A failure in any step is swallowed and the text built so far is returned.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // The log shows the int form only, not the obsolete enum.
                ExtensionMethods.AppendFormatSafe(sb, "HandCoordSys_Int: {0}, ", HandCoordSys_Int);
                ExtensionMethods.AppendFormatSafe(sb, "X: {0}, ", X);
                ExtensionMethods.AppendFormatSafe(sb, "Y: {0}, ", Y);
                ExtensionMethods.AppendFormatSafe(sb, "Z: {0}, ", Z);
                ExtensionMethods.AppendFormatSafe(sb, "Angle: {0}, ", Angle);
            }
            catch { }
            return sb.ToString();
        }
    }
}
