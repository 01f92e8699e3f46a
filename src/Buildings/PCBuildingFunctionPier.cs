/*
 * A concrete PCBuildingFunction subclass; the program prints its type name after FunctionFactory
 * resolves PIER.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionPier : PCBuildingFunction
    {
    }
}
