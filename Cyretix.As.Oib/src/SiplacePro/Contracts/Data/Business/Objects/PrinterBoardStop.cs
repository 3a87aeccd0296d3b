/*
 * Serializable stop settings for a board edge: a run-on period and an X, Y position, all stored as
 * doubles. PrinterBoardEdge holds one of these as its BoardStop.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterBoardStop", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardStop : NonServerObjectBase
    {
        #region public Members
        [DataMember]
        public double RunOnPeriod { get; set; }
        [DataMember]
        public double X { get; set; } 
        [DataMember]
        public double Y { get; set; }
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
            // For example, with X = 2 and Y = 3 the method appends "X: 2, Y: 3, " after the base
            // text and the RunOnPeriod pair, keeping the trailing separator.
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // Any exception raised while formatting is swallowed, and the partial text is
            // returned.
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("RunOnPeriod: {0}, ", RunOnPeriod);
                message.AppendFormatSafe("X: {0}, ", X); 
                message.AppendFormatSafe("Y: {0}, ", Y);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
