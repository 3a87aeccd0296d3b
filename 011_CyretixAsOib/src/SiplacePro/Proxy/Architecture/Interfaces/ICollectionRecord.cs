namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    /// <summary>
    /// Representation of objects hold in typed collection lists or dictionaries.
    /// </summary>
    public interface ICollectionRecord : IObject
    {
        /// <summary>
        /// Value object of record
        /// </summary>
        object ValueObject { get; }

        /// <summary>
        /// Same like <see cref="ValueObject"/> except it don't needs to be cast to <see cref="IObject"/>.
        /// </summary>
        IObject IObjectValue { get; } 

        /// <summary>
        /// Identification of object
        /// </summary>
        int RecordId { get; }
    }
}
