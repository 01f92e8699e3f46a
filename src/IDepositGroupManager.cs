/*
 * An interface with no members; implementing it only adds a type to bind or resolve by.
 */
namespace PC
{
    public interface IDepositGroupManager
    {
    }
}
