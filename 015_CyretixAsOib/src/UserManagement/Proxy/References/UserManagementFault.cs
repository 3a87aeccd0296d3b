using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UserManagementFault", Namespace = "http://www.vendor.example/OIB/2009/12/UserManager/Contracts/Data")]
    public class UserManagementFault : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int ErrorCodeField;

        private string ExtendedMessageField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem UserManagementFault-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("ErrorCode: {0}", ErrorCode);
                result.AppendFormatSafe(", ExtendedMessage: {0}", ExtendedMessage);
                if (ExtensionData != null)
                {
                    result.AppendFormatSafe(", ExtensionData: {0}", ExtensionData);
                }
            }
            catch
            {
            }

            return result.ToString();
        }

        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                this.ErrorCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtendedMessage
        {
            get
            {
                return this.ExtendedMessageField;
            }
            set
            {
                this.ExtendedMessageField = value;
            }
        }
    }
}
