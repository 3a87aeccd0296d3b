/*
 * Fault detail for optimizer operations, carrying an integer error code and a message text and
 * implementing IOIBFault. ErrorEnum holds no separate state; it is a typed view that casts to and
 * from ErrorCode, so both names always describe the same number.
 */
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class SiplaceProOptimizerFault : IOIBFault
    {
        public SiplaceProOptimizerFault()
        {
        }

        public SiplaceProOptimizerFault(int errorCode, string strExtendedMessage)
        {
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
        }

        [DataMember()]
        public int ErrorCode
        {
            get;
            set;
        }

        [DataMember()]
        public string ExtendedMessage
        {
            get;
            set;
        }


        /// <summary>
        /// ErrorCode and ErrorEnum are both data members, so the code is written twice. Members
        /// without an order are read alphabetically, ErrorCode then ErrorEnum, so on receipt the
        /// enum setter runs last and its value decides ErrorCode.
        /// </summary>
        [DataMember()]
        public OptimizerErrorEnum ErrorEnum
        {
            get { return (OptimizerErrorEnum)ErrorCode; }
            set { ErrorCode = (int)value; }
        }


        /// <summary>
        /// ErrorEnum is left out of the text because it only repeats ErrorCode.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder();
            try
            {
                sbResult.AppendFormatSafe("ErrorCode: {0}, ", ErrorCode);
                sbResult.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
            }
            catch {/* eat exceptions in case of invalid itens in object*/}

            return sbResult.ToString();
        }

    }
}
