namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    /// <summary>
    /// The JSON schema (draft 3) that an import file is checked against before it is sent: one object
    /// with the lists of an ImportRoot (products, accounts, roles, role claim types, allowable values)
    /// and its import flags. Duplicate user names and e-mail addresses are checked by the session.
    /// </summary>
    internal static class UserManagerJsonSchema
    {
        internal const string SchemaString = @"{
  'type': 'object',
  'properties': {
    'Products': { 'type': ['array', 'null'], 'items': { 'type': 'object' } },
    'Accounts': { 'type': ['array', 'null'], 'items': { 'type': 'object' } },
    'Roles': { 'type': ['array', 'null'], 'items': { 'type': 'object' } },
    'RoleClaimTypes': { 'type': ['array', 'null'], 'items': { 'type': 'object' } },
    'AllowableValues': { 'type': ['array', 'null'], 'items': { 'type': 'object' } },
    'IsSyncImport': { 'type': 'boolean' },
    'RemoveRoleAssignmentsFromAccounts': { 'type': 'boolean' },
    'JsonFilePathFromClient': { 'type': ['string', 'null'] }
  }
}";
    }
}
