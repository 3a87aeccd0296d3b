using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportProduct", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportProduct : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string CompanyField;

        private string DescriptionField;

        private int IdField;

        private string NameField;

        private string UniqueIdentifierField;

        private string VersionField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportProduct-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("Id: {0}", Id);
                result.AppendFormatSafe(", Name: {0}", Name);
                result.AppendFormatSafe(", Description: {0}", Description);
                result.AppendFormatSafe(", Version: {0}", Version);
                result.AppendFormatSafe(", Company: {0}", Company);
                result.AppendFormatSafe(", UniqueIdentifier: {0}", UniqueIdentifier);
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
        internal string Company
        {
            get
            {
                return this.CompanyField;
            }
            set
            {
                this.CompanyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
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
        internal string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UniqueIdentifier
        {
            get
            {
                return this.UniqueIdentifierField;
            }
            set
            {
                this.UniqueIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Version
        {
            get
            {
                return this.VersionField;
            }
            set
            {
                this.VersionField = value;
            }
        }
    }
}
