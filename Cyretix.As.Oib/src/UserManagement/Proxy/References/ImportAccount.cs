using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportAccount", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportAccount : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DescriptionField;

        private string EmailAddressField;

        private int IdField;

        private string NameField;

        private System.Collections.Generic.List<int> RoleIdsField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportUserNamePassword> SimpleUserNamePasswordsField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportUserNamePassword> UserNamePasswordsField;

        private System.Collections.Generic.List<string> WindowsUserNamesField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportAccount-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("Id: {0}", Id);
                result.AppendFormatSafe(", Name: {0}", Name);
                result.AppendFormatSafe(", Description: {0}", Description);
                if (!string.IsNullOrEmpty(EmailAddress))
                {
                    result.AppendFormatSafe(", EmailAddress: {0}", EmailAddress);
                }
                result.AppendFormatSafe(", WindowsUserNames: {0}", WindowsUserNames.Log());
                result.AppendFormatSafe(", UserNamePasswords: {0}", UserNamePasswords.Log());
                result.AppendFormatSafe(", RoleIds: {0}", RoleIds.Log());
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
        internal string EmailAddress
        {
            get
            {
                return this.EmailAddressField;
            }
            set
            {
                this.EmailAddressField = value;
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
        internal System.Collections.Generic.List<int> RoleIds
        {
            get
            {
                return this.RoleIdsField;
            }
            set
            {
                this.RoleIdsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportUserNamePassword> SimpleUserNamePasswords
        {
            get
            {
                return this.SimpleUserNamePasswordsField;
            }
            set
            {
                this.SimpleUserNamePasswordsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportUserNamePassword> UserNamePasswords
        {
            get
            {
                return this.UserNamePasswordsField;
            }
            set
            {
                this.UserNamePasswordsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<string> WindowsUserNames
        {
            get
            {
                return this.WindowsUserNamesField;
            }
            set
            {
                WindowsUserNamesField = value;
            }
        }
    }
}
