/*
 * A memberless interface, implemented by the cluster ScriptableObject.
 */
namespace PC.TerrainGrid
{
    public interface IClusterManager
    {
    }
}
