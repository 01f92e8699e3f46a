/*
 * Derives from PCBuildingFunction and declares nothing further; all state is inherited.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionDefault : PCBuildingFunction
    {
    }
}
