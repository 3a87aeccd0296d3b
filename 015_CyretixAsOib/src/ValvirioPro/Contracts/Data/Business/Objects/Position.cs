namespace Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;
    using Types;

    /// <summary>Represents the position and angle of a component on a board</summary> 
    [DataContract(Namespace = ContractConstants.DataNamespace)]
    public class Position : NonServerObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets the handedness: left-handed or right-handed</summary>
        /// <value>The handedness</value>
        [DataMember]
        [System.Obsolete]
        public Handedness HandCoordSys { get; set; }  
        
        /// <summary>Gets or sets the x coordinate</summary>
        /// <value>The x coordinate</value>
        [DataMember]     
        public double X { get; set; }

        /// <summary>Gets or sets the y coordinate</summary>
        /// <value>The y coordinate</value>
        [DataMember]    
        public double Y { get; set; }

        /// <summary>Gets or sets the z coordinate</summary>
        /// <value>The z coordinate</value>
        [DataMember]    
        public double Z { get; set; }
         
        /// <summary>Gets or sets the component angle</summary>
        /// <value>The angle</value>
        [DataMember]     
        public double Angle { get; set; }

        /// <summary>Gets or sets the handedness: left-handed or right-handed</summary>
        /// <value>The handedness</value>
        [DataMember(Order = 16)]
        public int HandCoordSys_Int { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this position</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // Only HandCoordSys_Int is logged. The obsolete Handedness enum is left out of the
            // text but is still sent on the wire.
            StringBuilder sb = new StringBuilder();

            // If formatting fails, the loop of appends stops silently and the coordinates after
            // that point are missing from the log.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // This integer and the obsolete HandCoordSys enum are independent serialized
                // members. A reader has to decide which one to trust, because nothing here links
                // them.
                sb.AppendFormatSafe("HandCoordSys_Int: {0}, ", HandCoordSys_Int);
                sb.AppendFormatSafe("X: {0}, ", X);
                sb.AppendFormatSafe("Y: {0}, ", Y);
                sb.AppendFormatSafe("Z: {0}, ", Z);
                // Angle is logged as a raw double. This code fixes no unit or range for it.
                sb.AppendFormatSafe("Angle: {0}, ", Angle);
            }
            catch { }

            // The result always ends with ", " when every append succeeds.
            return sb.ToString();
        }

        #endregion
    }
}
