/*
 * A concrete PCBuildingFunction subclass that introduces no fields or methods.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionRangeResourceProduction : PCBuildingFunction
    {
    }
}
