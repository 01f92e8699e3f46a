/*
 * An empty interface; the program resolves it from containers as a lookup key.
 */
namespace PC
{
    public interface IGameManager
    {
    }
}
