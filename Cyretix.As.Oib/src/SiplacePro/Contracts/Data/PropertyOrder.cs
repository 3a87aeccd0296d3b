namespace Cyretix.As.Oib.SiplacePro.Contracts.Data
{
    /// <summary>
    /// Order of the data members of a contract on the wire: members without an order come first,
    /// then these groups in this order, so members added in later versions (the long and enum
    /// forms of numeric values) follow the ones that older clients know.
    /// </summary>
    public enum PropertyOrder
    {
        PrimitiveValue = 1,
        SubstructureProperty = 2,
        ObsoleteSubstructureProperty = 3,
        NumericValueLong = 4,
        NumericValueEnum = 5,
    }
}
