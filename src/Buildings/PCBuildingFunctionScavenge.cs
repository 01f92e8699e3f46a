/*
 * A concrete PCBuildingFunction; the program prints its type name after FunctionFactory resolves
 * SCAVENGE.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionScavenge : PCBuildingFunction
    {
    }
}
