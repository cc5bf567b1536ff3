namespace Lanmerel.Keep.Integration.Contracts.DataHelpers
{
    /// <summary>
    /// List of Product Versions for Mercury Controllers
    /// </summary>
    public enum ProductVersions
    {
        /// <summary>
        /// These values sit apart from ProductIds, so a product id and a version must not be mixed
        /// up.
        /// </summary>
        EP2500 = 7,

        EP1502 = 8,

        EP1501 = 9
    }
}
