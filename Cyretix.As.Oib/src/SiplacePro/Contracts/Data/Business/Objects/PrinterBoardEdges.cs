/*
 * Groups four PrinterBoardEdge values, named Left, Right, Front and Rear, into one data contract.
 * Each edge in turn holds a PrinterBoardStop, so this type is the top of a three-level edge tree.
 * ToString logs each edge after the base text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterBoardEdges", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardEdges : NonServerObjectBase
    {
        #region public Members
        /// <summary>
        /// DataMember sets no Name, so each property name is also its serialized element name.
        /// Renaming a property breaks compatibility with messages that already exist.
        /// </summary>
        [DataMember]
        public PrinterBoardEdge Left { get; set; }
        [DataMember]
        public PrinterBoardEdge Right { get; set; } 
        [DataMember]
        public PrinterBoardEdge Front { get; set; }
        [DataMember]
        public PrinterBoardEdge Rear { get; set; }
        #endregion

        #region public override methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        override public string ToString()
        {
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("Left: {0}, ", Left);
                message.AppendFormatSafe("Right: {0}, ", Right); 
                message.AppendFormatSafe("Front: {0}, ", Front);
                message.AppendFormatSafe("Rear: {0}, ", Rear);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
