using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Settings", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class Settings : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private bool EnforceInitialPasswordChangeField;
        private ushort LockoutThresholdField;
        private ushort MaximumPasswordAgeField;
        private ushort MinimumPasswordLengthField;
        private ushort SynchronizeAdGroupsInHoursField;
        private bool AllowSimpleUserNamePasswordCredentialsField;
        private bool AllowCustomLogonCredentialsField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public bool EnforceInitialPasswordChange
        {
            get { return EnforceInitialPasswordChangeField; }
            set { EnforceInitialPasswordChangeField = value; }
        }

        [DataMember]
        public ushort LockoutThreshold
        {
            get { return LockoutThresholdField; }
            set { LockoutThresholdField = value; }
        }

        [DataMember]
        public ushort MaximumPasswordAge
        {
            get { return MaximumPasswordAgeField; }
            set { MaximumPasswordAgeField = value; }
        }

        [DataMember]
        public ushort MinimumPasswordLength
        {
            get { return MinimumPasswordLengthField; }
            set { MinimumPasswordLengthField = value; }
        }

        [DataMember]
        public ushort SynchronizeAdGroupsInHours
        {
            get { return SynchronizeAdGroupsInHoursField; }
            set { SynchronizeAdGroupsInHoursField = value; }
        }

        [DataMember]
        public bool AllowSimpleUserNamePasswordCredentials
        {
            get { return AllowSimpleUserNamePasswordCredentialsField; }
            set { AllowSimpleUserNamePasswordCredentialsField = value; }
        }

        [DataMember]
        public bool AllowCustomLogonCredentials
        {
            get { return AllowCustomLogonCredentialsField; }
            set { AllowCustomLogonCredentialsField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class UserManagementFault : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int ErrorCodeField;
        private string ExtendedMessageField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int ErrorCode
        {
            get { return ErrorCodeField; }
            set { ErrorCodeField = value; }
        }

        [DataMember]
        public string ExtendedMessage
        {
            get { return ExtendedMessageField; }
            set { ExtendedMessageField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "Accounts", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName = "Accounts")]
    public class Accounts : List<Account>
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Account", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class Account : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private string NameField;
        private string DescriptionField;
        private Credentials CredentialsField;
        private Roles RolesField;
        private Claims ClaimsField;
        private bool IsLockedField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember(Order = 2)]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember(Order = 3)]
        public Credentials Credentials
        {
            get { return CredentialsField; }
            set { CredentialsField = value; }
        }

        [DataMember(Order = 4)]
        public Roles Roles
        {
            get { return RolesField; }
            set { RolesField = value; }
        }

        [DataMember(Order = 5)]
        public Claims Claims
        {
            get { return ClaimsField; }
            set { ClaimsField = value; }
        }

        [DataMember(Order = 6)]
        public bool IsLocked
        {
            get { return IsLockedField; }
            set { IsLockedField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "Credentials", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName = "Credentials")]
    public class Credentials : List<Credential>
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "Roles", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName = "Roles")]
    public class Roles : List<Role>
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "Claims", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName = "Claims")]
    public class Claims : List<Claim>
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Credential", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class Credential : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private Claims ClaimsField;
        private bool IsLoginOnlyField;
        private int ProductIdField;
        private int AccountIdField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember(Order = 1)]
        public Claims Claims
        {
            get { return ClaimsField; }
            set { ClaimsField = value; }
        }

        [DataMember(IsRequired = true, Order = 2)]
        public bool IsLoginOnly
        {
            get { return IsLoginOnlyField; }
            set { IsLoginOnlyField = value; }
        }

        [DataMember(IsRequired = true, Order = 3)]
        public int ProductId
        {
            get { return ProductIdField; }
            set { ProductIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 4)]
        public int AccountId
        {
            get { return AccountIdField; }
            set { AccountIdField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Claim", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class Claim : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private string ClaimValueField;
        private int ClaimTypeIdField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember(Order = 1)]
        public string ClaimValue
        {
            get { return ClaimValueField; }
            set { ClaimValueField = value; }
        }

        [DataMember(IsRequired = true, Order = 2)]
        public int ClaimTypeId
        {
            get { return ClaimTypeIdField; }
            set { ClaimTypeIdField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Role", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class Role : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private string NameField;
        private string DescriptionField;
        private Claims ClaimsField;
        private List<int> MemberIdsField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember(Order=2)]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember(Order = 3)]
        public Claims Claims
        {
            get { return ClaimsField; }
            set { ClaimsField = value; }
        }

        [DataMember(Order = 4)]
        public List<int> MemberIds
        {
            get { return MemberIdsField; }
            set { MemberIdsField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "GetAccountRequest", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    public class GetAccountRequest : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string IdField;
        private bool IsLockedField;
        private string NameField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember]
        public bool IsLocked
        {
            get { return IsLockedField; }
            set { IsLockedField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "CreateAccountRequest", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    public class CreateAccountRequest : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string DescriptionField;
        private bool IsLockedField;
        private string NameField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public bool IsLocked
        {
            get { return IsLockedField; }
            set { IsLockedField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "OIBCoreAndDbInfo", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class OIBCoreAndDbInfo : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string DatabaseInstanceField;
        private string DatabaseNameField;
        private string OIBCoreHostNameField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string DatabaseInstance
        {
            get { return DatabaseInstanceField; }
            set { DatabaseInstanceField = value; }
        }

        [DataMember]
        public string DatabaseName
        {
            get { return DatabaseNameField; }
            set { DatabaseNameField = value; }
        }

        [DataMember]
        public string OIBCoreHostName
        {
            get { return OIBCoreHostNameField; }
            set { OIBCoreHostNameField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "ClaimTypes", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName = "ClaimTypes")]
    public class ClaimTypes : List<ClaimType>
    {
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "ClaimType", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class ClaimType : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private string NameField;
        private string DisplayNameField;
        private ClaimScopeType ClaimScopeTypeField;
        private ClaimValueType ClaimValueTypeField;
        private AllowableValues AllowableValuesField;
        private string DescriptionField;
        private int ProductIdField;
        private int? ClaimScopeTypeIntField;
        private int? ClaimValueTypeIntField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember(Order = 2)]
        public string DisplayName
        {
            get { return DisplayNameField; }
            set { DisplayNameField = value; }
        }

        [DataMember(Order = 3)]
        public ClaimScopeType ClaimScopeType
        {
            get { return ClaimScopeTypeField; }
            set { ClaimScopeTypeField = value; }
        }

        [DataMember(Order = 4)]
        public ClaimValueType ClaimValueType
        {
            get { return ClaimValueTypeField; }
            set { ClaimValueTypeField = value; }
        }

        [DataMember(Order = 5)]
        public AllowableValues AllowableValues
        {
            get { return AllowableValuesField; }
            set { AllowableValuesField = value; }
        }

        [DataMember(Order = 6)]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember(IsRequired = true, Order = 7)]
        public int ProductId
        {
            get { return ProductIdField; }
            set { ProductIdField = value; }
        }

        [DataMember(Order = 8)]
        public int? ClaimScopeTypeInt
        {
            get { return ClaimScopeTypeIntField; }
            set { ClaimScopeTypeIntField = value; }
        }

        [DataMember(Order = 9)]
        public int? ClaimValueTypeInt
        {
            get { return ClaimValueTypeIntField; }
            set { ClaimValueTypeIntField = value; }
        }
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [CollectionDataContract(Name = "AllowableValues", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName = "AllowableValues")]
    public class AllowableValues : List<AllowableValue>
    {
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "AllowableValue", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class AllowableValue : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private string AllowValueField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember(Order = 1)]
        public string AllowValue
        {
            get { return AllowValueField; }
            set { AllowValueField = value; }
        }
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "Product", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
    public class Product : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int IdField;
        private string NameField;
        private string DescriptionField;
        private string VersionField;
        private string CompanyField;
        private string UniqueIdentifierField;
        private Credentials CredentialsField;
        private ClaimTypes ClaimTypesField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int Id
        {
            get { return IdField; }
            set { IdField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }
        
        [DataMember(Order=2)]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember(Order = 3)]
        public string Version
        {
            get { return VersionField; }
            set { VersionField = value; }
        }

        [DataMember(Order = 4)]
        public string Company
        {
            get { return CompanyField; }
            set { CompanyField = value; }
        }

        [DataMember(Order = 5)]
        public string UniqueIdentifier
        {
            get { return UniqueIdentifierField; }
            set { UniqueIdentifierField = value; }
        }

        [DataMember(Order = 6)]
        public Credentials Credentials
        {
            get { return CredentialsField; }
            set { CredentialsField = value; }
        }

        [DataMember(Order = 7)]
        public ClaimTypes ClaimTypes
        {
            get { return ClaimTypesField; }
            set { ClaimTypesField = value; }
        }
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "GetAllClaimTypesRequest", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    public class GetAllClaimTypesRequest : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private bool AllField;
        private ClaimScopeType ScopeField;
        private int? ScopeIntField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public bool All
        {
            get { return AllField; }
            set { AllField = value; }
        }

        [DataMember]
        public ClaimScopeType Scope
        {
            get { return ScopeField; }
            set { ScopeField = value; }
        }

        [DataMember]
        public int? ScopeInt
        {
            get { return ScopeIntField; }
            set { ScopeIntField = value; }
        }
    }
}
