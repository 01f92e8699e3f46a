/*
 * A concrete subclass of PCBuildingFunction with an empty class body.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionResourceWarehouse : PCBuildingFunction
    {
    }
}
