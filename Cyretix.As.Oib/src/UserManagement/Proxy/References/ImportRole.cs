using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportRole", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportRole : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string AdGroupNameField;

        private string DescriptionField;

        private int IdField;

        private string NameField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportRoleClaim> RoleClaimsField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportRole-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("Id: {0}", Id);
                result.AppendFormatSafe(", Name: {0}", Name);
                result.AppendFormatSafe(", Description: {0}", Description);
                result.AppendFormatSafe(", AdGroupName: {0}", AdGroupName);
                result.AppendFormatSafe(", RoleClaims: {0}", RoleClaims.Log());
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
        internal string AdGroupName
        {
            get
            {
                return this.AdGroupNameField;
            }
            set
            {
                this.AdGroupNameField = value;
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
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportRoleClaim> RoleClaims
        {
            get
            {
                return this.RoleClaimsField;
            }
            set
            {
                RoleClaimsField = value;
            }
        }
    }
}
