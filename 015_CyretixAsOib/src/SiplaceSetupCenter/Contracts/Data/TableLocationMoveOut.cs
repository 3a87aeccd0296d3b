/*
 * Serializable per-table entry combining a readiness flag, an integer error code and a table
 * location, all marked required in the contract. A constructor sets all three at once, and
 * ToString lists them.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "TableLocationMoveOut", Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class TableLocationMoveOut
    {
        /// <summary>
        /// There is no parameterless constructor, so code must supply all three values.
        /// DataContractSerializer does not call constructors and can still create instances.
        /// </summary>
        public TableLocationMoveOut(bool isReadyToMoveOut, int errorCode, TableLocation tableLocation)
        {
            IsReadyToMoveOut = isReadyToMoveOut;
            ErrorCode = errorCode;
            TableLocation = tableLocation;
        }

        /// <summary>
        /// IsRequired makes deserialization fail when this element is missing from the payload; the
        /// same holds for the next two members.
        /// </summary>
        [DataMember(Name = "IsReadyToMoveOut", IsRequired = true)]
        public bool IsReadyToMoveOut { get; set; }

        [DataMember(Name = "ErrorCode", IsRequired = true)]
        public int ErrorCode { get; set; }

        [DataMember(Name = "TableLocation", IsRequired = true)]
        public TableLocation TableLocation { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe(" IsReadyToMoveOut: '{0}', ", IsReadyToMoveOut);
                sb.AppendFormatSafe(" ErrorCode: '{0}', ", ErrorCode);
                sb.AppendFormatSafe(" TableLocation: '{0}', ", TableLocation);
            }
            catch (Exception e)
            {
                // ignored
            }

            return sb.ToString();
        }
        #endregion
    }
}
