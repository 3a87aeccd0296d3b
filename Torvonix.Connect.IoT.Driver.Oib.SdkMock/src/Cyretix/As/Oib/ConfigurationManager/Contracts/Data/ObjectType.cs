/*
 * Lists configuration object kinds as int values 0 through 19; None at 0 is the default for an
 * unassigned field, and 10 through 19 are reserved slots.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    public enum ObjectType
    {
        #region Members
        None = 0,

        WorkCell = 1,

        ProductionLine = 2,

        Area = 3,

        Site = 4,

        Enterprise = 5,

        StorageZone = 6,

        StorageUnit = 7,

        ExternalReferencesManager = 8,

        ExternalReferences = 9,

        Reserved_1 = 10,

        Reserved_2 = 11,

        Reserved_3 = 12,

        Reserved_4 = 13,

        Reserved_5 = 14,

        Reserved_6 = 15,

        Reserved_7 = 16,

        Reserved_8 = 17,

        Reserved_9 = 18,

        Reserved_10 = 19
        #endregion
    }
}
