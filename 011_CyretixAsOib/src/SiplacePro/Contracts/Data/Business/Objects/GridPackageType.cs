/*
 * Holds one package type entry of a grid panel type as a data contract: a name, an X/Y offset and
 * angle, color and transparency settings, an integer PlacementList and an Omit flag. GridPanelType
 * stores these in a dictionary keyed by a single character. ToString prints them after the base
 * class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "GridPackageType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GridPackageType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Name is a string separate from the char key the owning dictionary uses, so the two can
        /// differ, and nothing here keeps them in step.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.String Name
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double Angle
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color Color
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean Transparent
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 TransparencyLevel
        {
            get;
            set;
        }

        /// <summary>
        /// This is a single Int32, not a collection.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 PlacementList
        {
            get;
            set;
        }

        /// <summary>
        /// GridPanel has an Omit flag as well. Each is a plain bool serialized on its own object,
        /// and neither affects the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean Omit
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            try
            {
                // Each format string ends with ", ", so the finished text, including the base
                // class part, ends with a trailing comma and space.
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("Name: {0}, ", this.Name);
                retVal.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                retVal.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                retVal.AppendFormatSafe("Angle: {0}, ", this.Angle);
                retVal.AppendFormatSafe("Color: {0}, ", this.Color);
                retVal.AppendFormatSafe("Transparent: {0}, ", this.Transparent);
                retVal.AppendFormatSafe("TransparencyLevel: {0}, ", this.TransparencyLevel);
                retVal.AppendFormatSafe("PlacementList: {0}, ", this.PlacementList);
                retVal.AppendFormatSafe("Omit: {0}, ", this.Omit);
            }
            catch { }

            return retVal.ToString();
        }
    }
}
