namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// Marks a controller's reader model; it adds nothing to IModelBase yet.
    /// </summary>
    public interface IReader : IModelBase
    {
    }
}
