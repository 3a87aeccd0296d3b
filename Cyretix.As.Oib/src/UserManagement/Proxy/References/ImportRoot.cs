using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    /// <summary>
    /// An instance of this class is serialized and can be used for importing the data from this object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportRoot", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportRoot : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportAccount> AccountsField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportAllowableValue> AllowableValuesField;

        private bool IsSyncImportField;

        private string JsonFilePathFromClientField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportProduct> ProductsField;

        private bool RemoveRoleAssignmentsFromAccountsField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportRoleClaimType> RoleClaimTypesField;

        private System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportRole> RolesField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportRoot-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("IsSyncImport: {0}", IsSyncImport);
                result.AppendFormatSafe(", Accounts: {0}", Accounts.Log());
                result.AppendFormatSafe(", Roles: {0}", Roles.Log());
                result.AppendFormatSafe(", RoleClaimTypes: {0}", RoleClaimTypes.Log());
                result.AppendFormatSafe(", Products: {0}", Products.Log());
                result.AppendFormatSafe(", AllowableValues: {0}", AllowableValues.Log());
            }
            catch
            {
            }

            return result.ToString();
        }


        internal void EncryptInitialPasswords()
        {
            if (this.Accounts == null)
            {
                return;
            }

            foreach (ImportAccount account in this.Accounts)
            {
                if (account.UserNamePasswords != null)
                {
                    foreach (ImportUserNamePassword userNamePassword in account.UserNamePasswords)
                    {
                        userNamePassword.EncryptInitialPasswords();
                    }
                }
            }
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
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportAccount> Accounts
        {
            get
            {
                return this.AccountsField;
            }
            set
            {
                this.AccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportAllowableValue> AllowableValues
        {
            get
            {
                return this.AllowableValuesField;
            }
            set
            {
                AllowableValuesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool IsSyncImport
        {
            get
            {
                return this.IsSyncImportField;
            }
            set
            {
                this.IsSyncImportField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string JsonFilePathFromClient
        {
            get
            {
                return this.JsonFilePathFromClientField;
            }
            set
            {
                this.JsonFilePathFromClientField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportProduct> Products
        {
            get
            {
                return this.ProductsField;
            }
            set
            {
                this.ProductsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal bool RemoveRoleAssignmentsFromAccounts
        {
            get
            {
                return this.RemoveRoleAssignmentsFromAccountsField;
            }
            set
            {
                this.RemoveRoleAssignmentsFromAccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportRoleClaimType> RoleClaimTypes
        {
            get
            {
                return this.RoleClaimTypesField;
            }
            set
            {
                this.RoleClaimTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<Cyretix.As.Oib.UserManagement.Proxy.References.ImportRole> Roles
        {
            get
            {
                return this.RolesField;
            }
            set
            {
                RolesField = value;
            }
        }
    }
}
