/*
 * Defines the kinds of operation as an enum with 21 members, each given an explicit integer value
 * from 0 to 20 with no gaps.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Types
{
    public enum OperationType
    {
        /// <summary>
        /// Casting a member to int gives its shown number, so CreateAlias becomes 0. Reordering the
        /// lines keeps these numbers, but editing a value changes every int taken from that member.
        /// </summary>
        CreateAlias = 0,
        DeleteAlias = 1,
        RenameAlias = 2,
        MoveAlias = 3,
        SetDefaultAlias = 4,
        CreateObject = 5,
        CreateSubObject = 6,
        DeleteObject = 7,
        DeleteSubObject = 8,
        SetUserText = 9,
        SetSecurity = 10,
        UpdateObject = 11,
        CheckVersion = 12,
        SwapObject = 13,
        MoveObject = 14,
        InsertObject = 15,
        InsertSubObject = 16,
        BulkExecute = 17,
        CopyObject = 18,
        ImportObject = 19,
        AdministrativeMessage = 20,
    }
}
