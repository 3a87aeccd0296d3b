using System;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer
{
    #region Enumerations

    /// <summary>
	/// A type indicating which Alias operation is requested from the server.
	/// </summary>
    public enum AliasOpType : int
    {
        /// <summary>
        /// Create an Alias (write permission is required).
        /// </summary>
        Create		=	0,

        /// <summary>
        /// Delete an Alias (write permission is required).
        /// </summary>
        Delete		=	1,

        /// <summary>
        /// Rename an Alias (write permission is required).
        /// </summary>
        Rename		=	2,

        /// <summary>
        /// Move an Alias to another path (write permission is required).
        /// </summary>
        Move		=	3,

        /// <summary>
        /// Set the Alias to Default (this should only occur automatically when the first child Object
        /// of this Alias is created, read permission is required).
        /// </summary>
        SetDefault	=	4,
    }

    /// <summary>
    /// A type indicating which creation operation type is requested from the server when used in
    /// the LoadObjectsRequest.
    /// </summary>
    public enum OperationType : int
    {
        /// <summary>
        /// Create an Alias.
        /// </summary>
        CreateAlias,

        /// <summary>
        /// Delete an Alias.
        /// </summary>
        DeleteAlias,

        /// <summary>
        /// Rename an Alias.
        /// </summary>
        RenameAlias,

        /// <summary>
        /// Move an Alias to a new location in the hierarchy.
        /// </summary>
        MoveAlias,

        /// <summary>
        /// Set the default Alias.
        /// </summary>
        SetDefaultAlias,

        /// <summary>
        /// Create a top level Object.
        /// </summary>
        CreateObject,

        /// <summary>
        /// Create a child Object.
        /// </summary>
        CreateSubObject,

        /// <summary>
        /// Delete a top level Object.
        /// </summary>
        DeleteObject,

        /// <summary>
        /// Delete a child Object.
        /// </summary>
        DeleteSubObject,

        /// <summary>
        /// Set User text for an Object (non-system Object).
        /// </summary>
        SetUserText,

        /// <summary>
        /// Set the Security attribute for an Object.
        /// </summary>
        SetSecurity,

        /// <summary>
        /// Update Object.  Use the overloaded method to get the returned OID when using
        /// the Session bulk process to create a number of linked Objects in the same call.
        /// </summary>
        UpdateObject,

        /// <summary>
        /// Check version number to see if synchronization is needed.
        /// </summary>
        CheckVersion,

        /// <summary>
        /// Swap two Objects.
        /// </summary>
        SwapObject,

        /// <summary>
        /// Move an Object or a child Object.  Used by clipboard operations to move the Object
        /// between the original Alias and the new Alias (changing the Folder reference).
        /// </summary>
        MoveObject,

        /// <summary>
        /// Insert an Object.  Used to ensure that the correct position is maintained in a named
        /// Object collection (the standard LoadObjectsRequest.Update with correct
        /// position would also ensure this).
        /// </summary>
        InsertObject,

        /// <summary>
        /// Insert a child Object.  Used to ensure that the correct position is maintained in a named
        /// Object collection (the standard LoadObjectsRequest.Update with correct
        /// position would also ensure this).
        /// </summary>
        InsertSubObject,

        /// <summary>
        /// Used by the Clipboard functionality to filter Transaction completion events.
        /// </summary>
        BulkExecute,

        /// <summary>
        /// Used by the Session.BulkExecute() method to create Objects from uncommitted changes.
        /// </summary>
        CopyObject,

        /// <summary>
        /// Used to import already existing OIDs.
        /// </summary>
        ImportObject,

        /// <summary>
        /// Used for messages with Administrative scope
        /// </summary>
        AdministrativeMessage,

        /// <summary>
        /// ObjectsRequireReload should be sent (may be send from a peer client).
        /// </summary>
        ObjectsRequireReloadFromServer,
    }

    #endregion Enumerations
}
