using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportRoleClaim", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportRoleClaim : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int ClaimTypeIdField;

        private string ClaimValueField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportRoleClaim-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("ClaimTypeId: {0}", ClaimTypeId);
                result.AppendFormatSafe(", ClaimValue: {0}", ClaimValue);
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
        internal int ClaimTypeId
        {
            get
            {
                return this.ClaimTypeIdField;
            }
            set
            {
                this.ClaimTypeIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ClaimValue
        {
            get
            {
                return this.ClaimValueField;
            }
            set
            {
                this.ClaimValueField = value;
            }
        }
    }
}
