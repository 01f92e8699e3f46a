/*
 * A non-abstract PCBuildingFunction with no members, inheriting everything from its base.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionCitizenImmigration : PCBuildingFunction
    {
    }
}
