using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ImportRoleClaimType", Namespace = "http://schemas.datacontract.org/2004/07/Cyretix.As.Oib.UserManagement.DataContracts.Import")]
    class ImportRoleClaimType : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private System.Collections.Generic.List<int> AllowableValueIdsField;

        private int ClaimValueTypeField;

        private string DescriptionField;

        private string DisplayNameField;

        private int IdField;

        private string NameField;

        private int ProductIdField;

        /// <summary>
        /// Gibt eine StringRepräsentation von diesem ImportRoleClaimType-Objekt zurück.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            try
            {
                result.AppendFormatSafe("Id: {0}", Id);
                result.AppendFormatSafe(", Name: {0}", Name);
                result.AppendFormatSafe(", DisplayName: {0}", DisplayName);
                result.AppendFormatSafe(", Description: {0}", Description);
                result.AppendFormatSafe(", ProductId: {0}", ProductId);
                result.AppendFormatSafe(", ClaimValueType: {0}", ClaimValueType);
                result.AppendFormatSafe(", AllowableValueIds: {0}", AllowableValueIds.Log());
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
        internal System.Collections.Generic.List<int> AllowableValueIds
        {
            get
            {
                return this.AllowableValueIdsField;
            }
            set
            {
                AllowableValueIdsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ClaimValueType
        {
            get
            {
                return this.ClaimValueTypeField;
            }
            set
            {
                this.ClaimValueTypeField = value;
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
        internal string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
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
        internal int ProductId
        {
            get
            {
                return this.ProductIdField;
            }
            set
            {
                this.ProductIdField = value;
            }
        }
    }
}
