/*
 * Derives from PCBuildingFunction with no members, giving a separate concrete type.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionResourceGathering : PCBuildingFunction
    {
    }
}
