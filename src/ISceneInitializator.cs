/*
 * Declares a memberless interface that implementers gain only as an extra type.
 */
namespace PC
{
    public interface ISceneInitializator
    {
    }
}
