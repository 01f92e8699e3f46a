/*
 * A non-abstract PCBuildingFunction subclass with no members.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionElectricityGenerator : PCBuildingFunction
    {
    }
}
