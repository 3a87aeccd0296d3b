using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportAllowableValue", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportAllowableValue : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int IdField;

        private string ValueField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportAllowableValue-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("Id: {0}", Id);
                result.AppendFormatSafe(", Value: {0}", Value);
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
        internal int Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }
}
