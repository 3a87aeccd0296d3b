/*
 * Reports whether a table location is ready for a move out, with an error code and the location.
 * The constructor sets all three together, and because each member is required, a message missing
 * any of them cannot be deserialized. ToString logs them in declaration order.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data",
    Name = "TableLocationMoveOut")]
    public class TableLocationMoveOut
    {
        /// <summary>
        /// The only constructor takes all three values, so code that builds this object always
        /// supplies the flag, the code and the location together.
        /// </summary>
        public TableLocationMoveOut(bool isReadyToMoveOut, int errorCode,  
            TableLocation tableLocation)
        {
            IsReadyToMoveOut = isReadyToMoveOut;
            ErrorCode = errorCode;
            TableLocation = tableLocation;
        }
        #region DataMembers

        /// <summary>
        /// Required on the wire, so a missing flag causes a deserialization error rather than a
        /// silent false.
        /// </summary>
        [DataMember(IsRequired = true,
        Name = "IsReadyToMoveOut")]
        public bool IsReadyToMoveOut { get; set; }

        [DataMember(IsRequired = true,
        Name = "ErrorCode")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// The element must be present even though the value it carries may be nil.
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
                buffer.AppendFormatSafe(" IsReadyToMoveOut: '{0}', ", this.IsReadyToMoveOut);
                buffer.AppendFormatSafe(" ErrorCode: '{0}', ", this.ErrorCode);
                buffer.AppendFormatSafe(" TableLocation: '{0}', ", this.TableLocation);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
