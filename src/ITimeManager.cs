/*
 * An interface without members; the program queries containers for it by type.
 */
namespace PC
{
    public interface ITimeManager
    {
    }
}
