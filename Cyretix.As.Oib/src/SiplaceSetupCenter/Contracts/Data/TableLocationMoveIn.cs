/*
 * Reports whether a table location is ready for a move in, with an error code and the location
 * itself. The constructor sets all three at once, and every member is marked required, so
 * deserialization fails if any one is missing. ToString logs the three values in order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data",
    Name = "TableLocationMoveIn")]
    public class TableLocationMoveIn
    {
        /// <summary>
        /// There is no parameterless constructor, which DataContractSerializer does not need; code
        /// that creates one must supply all three values.
        /// </summary>
        public TableLocationMoveIn(bool isReadyToMoveIn, int errorCode,
           TableLocation tableLocation)
        {
            IsReadyToMoveIn = isReadyToMoveIn;
            ErrorCode = errorCode;
            TableLocation = tableLocation;
        }
        #region DataMembers

        /// <summary>
        /// With IsRequired true, an incoming message without this element is rejected instead of
        /// defaulting to false.
        /// </summary>
        [DataMember(IsRequired = true,
        Name = "IsReadyToMoveIn")]
        public bool IsReadyToMoveIn { get; set; }

        [DataMember(IsRequired = true,
        Name = "ErrorCode")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Being required means the element has to be present, but a serialized nil still yields
        /// null.
        /// </summary>
        [DataMember(IsRequired = true,
        Name = "TableLocation")]
        public TableLocation TableLocation { get; set; }

        #endregion

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe(" IsReadyToMoveIn: '{0}', ", this.IsReadyToMoveIn);
                buffer.AppendFormatSafe(" ErrorCode: '{0}', ", this.ErrorCode);
                buffer.AppendFormatSafe(" TableLocation: '{0}', ", this.TableLocation);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
