/*
 * A concrete PCBuildingFunction subclass that declares nothing of its own.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionAccessPoint : PCBuildingFunction
    {
    }
}
