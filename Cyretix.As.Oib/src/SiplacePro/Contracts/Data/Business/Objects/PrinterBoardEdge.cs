/*
 * Serializable description of one printer board edge: a closest pad distance, a squeegee stop
 * value and a nested PrinterBoardStop. ToString writes the base text and then each member, and it
 * swallows formatting errors.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterBoardEdge", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardEdge : NonServerObjectBase
    {
        #region public Members
        [DataMember]
        public double ClosestPadDistance { get; set; }
        [DataMember]
        public double SqueegeeStop { get; set; } 
        /// <summary>
        /// This is a reference member. It is null on a new instance, and stays null after
        /// deserialization if the message omits it. ToString passes it to the formatter unchanged.
        /// </summary>
        [DataMember]
        public PrinterBoardStop BoardStop { get; set; }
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
            // Members are appended in declaration order. If one throws, output stops at that
            // member and the partial text is returned.
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("ClosestPadDistance: {0}, ", ClosestPadDistance);
                message.AppendFormatSafe("SqueegeeStop: {0}, ", SqueegeeStop); 
                message.AppendFormatSafe("BoardStop: {0}, ", BoardStop);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
