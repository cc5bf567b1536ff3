/*
 * Gives every model a Guid Id that implementers expose read-only.
 */
using System;

namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public interface IModelBase
    {
        Guid Id { get; }
    }
}
