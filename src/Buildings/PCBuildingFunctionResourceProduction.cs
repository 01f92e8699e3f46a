/*
 * A non-abstract PCBuildingFunction type that declares nothing of its own.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionResourceProduction : PCBuildingFunction
    {
    }
}
