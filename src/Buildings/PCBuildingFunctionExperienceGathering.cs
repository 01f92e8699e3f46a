/*
 * Adds no members to PCBuildingFunction; exists as a distinct concrete type.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionExperienceGathering : PCBuildingFunction
    {
    }
}
