/*
 * Holds the shared string and integer constants of the user-management module: identifiers for the
 * product, security-token header and module, claim names in an "Area/Action" form, role names,
 * import schema names and namespaces, and integer codes for claim scopes and claim value types.
 * The one method, ToClaimTypeString, builds a full claim type from a short claim name by prefixing
 * the product name and unique id. As const fields, the values are compiled into every assembly
 * that uses them, so changing one only takes effect there after those assemblies are rebuilt.
 */
namespace Cyretix.As.Oib.UserManagement.Common
{
    using System;

    public static class Constants
    {
        public const string SIPLACE_USER_MANAGER_PRODUCT = "SIPLACE User Management";
        public const string SIPLACE_USER_MANAGER_PRODUCT_VERSION = "1.0";
        public const string SIPLACE_USER_MANAGER_UNIQUE_IDENTIFIER = "Default Instance";

        public const int ALL_PRODUCTS_PRODUCT_ID = -1;

        /// <summary>
        /// Marked Obsolete, so any use produces a compiler warning; the value itself is still
        /// available to existing callers.
        /// </summary>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public const string UMServiceAccountName = "OIB Service Account";

        /// <summary>
        /// Three dotted identifiers for account, role and credential that differ only in their last
        /// segment.
        /// </summary>
        public const string UMAccountIdentitifer = "Cyretix.OIB.UserManagement.STS.Account";
        public const string UMRoleIdentitifer = "Cyretix.OIB.UserManagement.STS.Role";
        public const string UMCredentialIdentitifer = "Cyretix.OIB.UserManagement.STS.Credential";

        /// <summary>
        /// Internal, so these token-header values are usable only inside this assembly. A message
        /// header is identified by its name together with its namespace, so both values have to
        /// match on the sending and receiving side.
        /// </summary>
        internal const string SecurityTokenHeaderName = "OIBSecurityToken";
        internal const string SecurityTokenHeaderNamespace = "http://www.oib-host.example/OIB/2009/07/Common/Headers";
        internal const string SecurityTokenRequirementTokenType = "OIB.Client";
        internal const string SecurityTokenHeaderNoToken = "Cyretix.OIB.UserManagement.NoToken";

        /// <summary>
        /// Used as the middle segment of every claim type built by ToClaimTypeString.
        /// </summary>
        public const string UMProductUniqueId = "5115D1C0-83C0-4734-B6C4-321AADC373BE";

        public const string UMCredentialProduct = "Credentials/Product";
        public const string UMCredentialIsNotForLogin = "Credentials/IsNotForLogin";

        /// <summary>
        /// Claim names are short slash-separated paths; ToClaimTypeString turns one into a full
        /// claim type. The "Credentials/Custom/" group holds custom-credential data such as the
        /// password, initial-password flag, login-attempt state and expiry, while the Windows user
        /// id sits under "Credentials/Windows/".
        /// </summary>
        public const string UMClaimName = "Claim/Name";
        public const string UMClaimId = "Claim/Id";
        public const string UMClaimDescription = "Claim/Description";
        /// <summary>
        /// This name uses an "Account/" prefix, unlike the "Credentials/" names around it.
        /// </summary>
        public const string UMClaimEmailAddressName = "Account/EmailAddress";
        public const string UMClaimCustomUserIdClaimName = "Credentials/Custom/UserId";
        public const string UMClaimCustomPasswordClaimName = "Credentials/Custom/Password";
        public const string UMClaimCustomIsInitialPasswordClaimName = "Credentials/Custom/IsInitialPassword";
        public const string UMClaimCustomLastPasswordChangeTimeClaimName = "Credentials/Custom/LastPasswordChangeTime";
        public const string UMClaimCustomLastLoginAttemptTimeClaimName = "Credentials/Custom/LastLoginAttemptTime";
        public const string UMClaimCustomLastLoginAttemptNumberClaimName = "Credentials/Custom/LastLoginAttemptNumber";
        public const string UMClaimCustomPasswordExpiryClaimName = "Credentials/Custom/PasswordExpiry";
        public const string UMClaimCustomIsPasswordExpiredClaimName = "Credentials/Custom/IsPasswordExpired";
        public const string UMClaimWindowsUserIdClaimName = "Credentials/Windows/UserId";

        /// <summary>
        /// Obsolete like UMServiceAccountName, so using it also triggers a compiler warning.
        /// </summary>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' anymore.")]
        public const string UMClaimServiceAccountClaimName = "Credentials/Service";

        /// <summary>
        /// Import and export each have a single Execute claim rather than a read/modify pair.
        /// </summary>
        public const string UMClaimImportClaimName = "Import/Execute";
        public const string UMClaimExportClaimName = "Export/Execute";


        /// <summary>
        /// Each tool area has an ExecuteAndView claim and a Modify claim; the factory explorer adds
        /// a third, CentralSettings.
        /// </summary>
        public const string SAClaimExecuteAndViewClaimName = "SubscriptionAdmin/ExecuteAndView";
        public const string SAClaimModifyClaimName = "SubscriptionAdmin/Modify";
        public const string FEClaimExecuteAndViewClaimName = "FactoryExplorer/ExecuteAndView";
        public const string FEClaimModifyClaimName = "FactoryExplorer/Modify";
        public const string FEClaimCentralSettings = "FactoryExplorer/CentralSettings";
        public const string FCClaimExecuteAndViewClaimName = "FactoryCalendar/ExecuteAndView";
        public const string FCClaimModifyClaimName = "FactoryCalendar/Modify";
        public const string HMClaimExecuteAndViewClaimName = "HealthManager/ExecuteAndView";
        public const string HMClaimModifyClaimName = "HealthManager/Modify";
        public const string DSClaimExecuteAndViewClaimName = "DisplayServiceAdmin/ExecuteAndView";
        public const string DSClaimModifyClaimName = "DisplayServiceAdmin/Modify";

        public const string UMClaimExecuteClaimName = "AdminUI/Execute";

        /// <summary>
        /// Create, Read, Update and Delete claims follow for each managed entity kind, each group
        /// using a plural prefix such as "Accounts/".
        /// </summary>
        public const string UMClaimAccountCreateClaimName = "Accounts/Create";
        public const string UMClaimAccountReadClaimName = "Accounts/Read";
        public const string UMClaimAccountUpdateClaimName = "Accounts/Update";
        public const string UMClaimAccountDeleteClaimName = "Accounts/Delete";

        public const string UMClaimClaimTypeCreateClaimName = "ClaimTypes/Create";
        public const string UMClaimClaimTypeReadClaimName = "ClaimTypes/Read";
        public const string UMClaimClaimTypeUpdateClaimName = "ClaimTypes/Update";
        public const string UMClaimClaimTypeDeleteClaimName = "ClaimTypes/Delete";

        public const string UMClaimCredentialCreateClaimName = "Credentials/Create";
        public const string UMClaimCredentialReadClaimName = "Credentials/Read";
        public const string UMClaimCredentialUpdateClaimName = "Credentials/Update";
        public const string UMClaimCredentialDeleteClaimName = "Credentials/Delete";

        public const string UMClaimProductCreateClaimName = "Products/Create";
        public const string UMClaimProductReadClaimName = "Products/Read";
        public const string UMClaimProductUpdateClaimName = "Products/Update";
        public const string UMClaimProductDeleteClaimName = "Products/Delete";

        public const string UMClaimRoleCreateClaimName = "Roles/Create";
        public const string UMClaimRoleReadClaimName = "Roles/Read";
        public const string UMClaimRoleUpdateClaimName = "Roles/Update";
        public const string UMClaimRoleDeleteClaimName = "Roles/Delete";
        /// <summary>
        /// Uses a singular "Role/Custom/" prefix, so it does not share the "Roles/" prefix of the
        /// four claims above it.
        /// </summary>
        public const string UMClaimRoleUpdateSettingsClaimName = "Role/Custom/UpdateSettings";

        /// <summary>
        /// Subscriptions have Manage, Read and SubscriptionSettings claims instead of a
        /// Create/Read/Update/Delete set.
        /// </summary>
        public const string SMClaimSubscriptionsManageClaimName = "Subscriptions/Manage";
        public const string SMClaimSubscriptionsReadClaimName = "Subscriptions/Read";
        public const string SMClaimSubscriptionsSubscriptionSettingsClaimName = "Subscriptions/SubscriptionSettings";

        /// <summary>
        /// Further areas each get a Read and a Modify claim; SPI below has only a single Access
        /// claim.
        /// </summary>
        public const string SCClaimSetupReadClaimName = "Setup/Read";
        public const string SCClaimSetupModifyClaimName = "Setup/Modify";

        public const string MonClaimMonitoringReadClaimName = "Monitoring/Read";
        public const string MonClaimMonitoringModifyClaimName = "Monitoring/Modify";

        public const string LnClaimLineControlReadClaimName = "LineControl/Read";
        public const string LnClaimLineControlModifyClaimName = "LineControl/Modify";

        public const string OpClaimOptimizerReadClaimName = "Optimizer/Read";
        public const string OpClaimOptimizerModifyClaimName = "Optimizer/Modify";

        public const string SpiClaimSpiAccessClaimName = "SPI/Access";

        /// <summary>
        /// The two permitted values for allow/deny style claims, spelled exactly as shown.
        /// </summary>
        public const string AllowableValue_Allow = "Allow";
        public const string AllowableValue_Deny = "Deny";

        /// <summary>
        /// Display names of the built-in user-management roles.
        /// </summary>
        public const string Role_UMAdministrators = "User Management Administrators";
        public const string Role_UMUsers = "User Management Users";
        public const string Role_UMManagers = "User Managers";

        /// <summary>
        /// Module identity strings; the version here is a separate constant from
        /// SIPLACE_USER_MANAGER_PRODUCT_VERSION.
        /// </summary>
        public const string UserManagementModuleId = "UserManagementModule";
        public const string UserManagementModuleVersion = "1.0.0.0";

        public const string UserManagementModulePublisher = "CYRETIX SIPLACE Studio";
        public const string UserManagementModuleDescription = "OIB User Management Module AddIn";

        /// <summary>
        /// Names used in the import schema for product metadata and claim-type definitions.
        /// </summary>
        public const string ImportSchemaProduct = "Product";
        public const string ImportSchemaName = "Name";
        public const string ImportSchemaVersion = "Version";
        public const string ImportSchemaCompany = "Company";
        public const string ImportSchemaUniqueIdentifier = "UniqueIdentifier";
        public const string ImportSchemaClaimTypeNamespace = "ClaimNamespacePrefix";
        public const string ImportSchemaDescription = "Description";
        public const string ImportSchemaAllowableValue = "AllowableValue";
        public const string ImportSchemaValue = "Value";
        public const string ImportSchemaClaimType = "ClaimType";
        public const string ImportSchemaDisplayName = "DisplayName";
        public const string ImportSchemaScope = "Scope";
        public const string ImportSchemaValueType = "ValueType";

        /// <summary>
        /// Names for the account, credential, role and claim entries of an import document.
        /// </summary>
        public const string ImportSchemaId = "Id";
        public const string ImportSchemaAccount = "Account";
        public const string ImportSchemaAccountClaim = "AccountClaim";
        public const string ImportSchemaClaimValue = "ClaimValue";
        public const string ImportSchemaRoleMember = "RoleMember";
        public const string ImportSchemaCredential = "Credential";
        public const string ImportSchemaCredentialClaim = "CredentialClaim";
        public const string ImportSchemaUserManagement = "UserManagement";
        public const string ImportSchemaAllowedValue = "AllowedValue";
        public const string ImportSchemaRole = "Role";
        public const string ImportSchemaRoleClaim = "RoleClaim";

        /// <summary>
        /// Two separate import namespace constants, ImportSchemaNamespace and
        /// ImportOldSchemaNamespace.
        /// </summary>
        public const string ImportSchemaNamespace = "http://Cyretix.As.Oib/UserManagement";
        public const string ImportOldSchemaNamespace = "http://oib-legacy.example/UserManagement";

        /// <summary>
        /// Claim scope codes 0 to 2, one distinct int per scope.
        /// </summary>
        public const int AccountClaimScopeType = 0;
        public const int RoleClaimScopeType = 1;
        public const int CredentialClaimScopeType = 2;

        /// <summary>
        /// Claim value type codes 0 to 5, one distinct int per type; AllowedValueClaimValueType is
        /// 3, between the bool and DateTime codes.
        /// </summary>
        public const int StringClaimValueType = 0;
        public const int DoubleClaimValueType = 1;
        public const int BoolClaimValueType = 2;
        public const int AllowedValueClaimValueType = 3;
        public const int DateTimeClaimValueType = 4;
        public const int IntClaimValueType = 5;

        /// <summary>
        /// 24-hour pattern with seconds; values written with it carry no time zone and no fraction
        /// of a second, so sub-second precision is lost on a round trip.
        /// </summary>
        public const string DateTimeClaimValueFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Concatenates SIPLACE_USER_MANAGER_PRODUCT, "/", UMProductUniqueId, "/" and the name with
        /// no validation, so "Accounts/Read" becomes the product name, the unique id and
        /// "Accounts/Read" joined by slashes. A null name concatenates as an empty string, giving a
        /// result that ends in "/".
        /// </summary>
        public static string ToClaimTypeString(string strClaimName)
        {
            return SIPLACE_USER_MANAGER_PRODUCT + @"/" + UMProductUniqueId + @"/" + strClaimName;
        }
    }
}
