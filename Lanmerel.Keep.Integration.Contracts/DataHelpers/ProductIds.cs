namespace Lanmerel.Keep.Integration.Contracts.DataHelpers
{
    /// <summary>
    /// List of Product ids for Mercury Controllers
    /// </summary>
    public enum ProductIds
    {
        /// <summary>
        /// Values are not in numeric order, so code must not rely on their declaration order.
        /// </summary>
        EP = 2,

        EP1502SIO = 85,

        EP1501SIO = 88,

        MR50 = 80,

        MR52 = 84,

        MR16In = 81,

        MR16Out = 82,

        MR51e = 87
    }
}
