namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// Marks a controller's output model; it adds nothing to IModelBase yet.
    /// </summary>
    public interface IOutput : IModelBase
    {
    }
}
