/*
 * Places one panel as a data contract: an angle and X/Y/Z offsets, an Omit flag, a
 * CountAsAssembledPCB flag, and two integers, PanelType and Inkspot, each with a matching
 * _ServerOID integer. GridBoard keeps these in its GridPanels dictionary. ToString lists them
 * after the base class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "GridPanel", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GridPanel : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double Angle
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
        public System.Boolean Omit
        {
            get;
            set;
        }

        /// <summary>
        /// PanelType and PanelType_ServerOID are stored independently. Nothing in this class checks
        /// that they agree or that either is nonzero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 PanelType
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 PanelType_ServerOID
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean CountAsAssembledPCB
        {
            get;
            set;
        }

        /// <summary>
        /// Inkspot follows the same pattern as PanelType: a plain integer with a separate
        /// _ServerOID companion that is serialized on its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 Inkspot
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 Inkspot_ServerOID
        {
            get;
            set;
        }

        /// <summary>
        /// OffsetZ is declared last, but with no Order set it serializes by ordinal name order.
        /// Example: the sequence is Angle, CountAsAssembledPCB, Inkspot, Inkspot_ServerOID,
        /// OffsetX, OffsetY, OffsetZ, Omit, PanelType, PanelType_ServerOID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetZ
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // The try block wraps the base text and all ten entries, so a failing entry ends the
            // listing and what was appended before it is returned.
            try
            {
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("Angle: {0}, ", this.Angle);
                retVal.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                retVal.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                retVal.AppendFormatSafe("Omit: {0}, ", this.Omit);
                retVal.AppendFormatSafe("PanelType: {0}, ", this.PanelType);
                retVal.AppendFormatSafe("PanelType_ServerOID: {0}, ", this.PanelType_ServerOID);
                retVal.AppendFormatSafe("CountAsAssembledPCB: {0}, ", this.CountAsAssembledPCB);
                retVal.AppendFormatSafe("Inkspot: {0}, ", this.Inkspot);
                retVal.AppendFormatSafe("Inkspot_ServerOID: {0}, ", this.Inkspot_ServerOID);
                retVal.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
            }
            catch { }

            return retVal.ToString();
        }
    }
}
