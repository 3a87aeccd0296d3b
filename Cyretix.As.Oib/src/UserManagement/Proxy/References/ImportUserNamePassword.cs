using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportUserNamePassword", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportUserNamePassword : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private bool _isEncryptedPw = false;

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string InitialPasswordField;

        private string UserNameField;

        public void EncryptInitialPasswords()
        {
            if (string.IsNullOrEmpty(this.InitialPassword) || _isEncryptedPw)
            {
                return;
            }

            this.InitialPassword = Cyretix.As.Oib.Common.Utilities.PWEncryptor.EncryptString(this.InitialPassword);
            _isEncryptedPw = true;
        }


        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportUserNamePassword-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("UserName: {0}", UserName);
                result.AppendFormatSafe(", InitialPassword: ***");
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
        internal string InitialPassword
        {
            get
            {
                return this.InitialPasswordField;
            }
            set
            {
                this.InitialPasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
    }
}
