/*
 * Schedule type with no members; outputs hold arrays of it.
 */
namespace Lanmerel.Keep.Integration.Contracts.AccessControl
{
    public class ScheduleModel
    {
    }
}
