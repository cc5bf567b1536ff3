namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// Marks a controller's interface model; it adds nothing to IModelBase yet.
    /// </summary>
    public interface IInterface : IModelBase
    {
    }
}
