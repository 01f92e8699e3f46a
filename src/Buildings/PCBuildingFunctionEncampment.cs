/*
 * A concrete PCBuildingFunction type whose class body is empty.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionEncampment : PCBuildingFunction
    {
    }
}
