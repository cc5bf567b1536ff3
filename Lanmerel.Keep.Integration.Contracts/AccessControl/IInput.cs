namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    /// <summary>
    /// Marks a controller's input model; it adds nothing to IModelBase yet.
    /// </summary>
    public interface IInput : IModelBase
    {
    }
}
