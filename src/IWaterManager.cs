/*
 * A memberless interface that imposes nothing on its implementers.
 */
namespace PC
{
    public interface IWaterManager
    {
    }
}
