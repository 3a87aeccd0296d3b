/*
 * Kinds of data-layer operation, covering alias and object changes, checks, copying, import, bulk
 * execution, administrative messages and reload requests.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer
{
    public enum OperationType
    {
        /// <summary>
        /// Values are implicit from zero, so inserting a member shifts every later value.
        /// </summary>
        CreateAlias, DeleteAlias, RenameAlias, MoveAlias, SetDefaultAlias, CreateObject,
        CreateSubObject, DeleteObject, DeleteSubObject, SetUserText, SetSecurity, UpdateObject,
        CheckVersion, SwapObject, MoveObject, InsertObject, InsertSubObject, BulkExecute, CopyObject, ImportObject, AdministrativeMessage,
        ObjectsRequireReloadFromServer
    }
}
