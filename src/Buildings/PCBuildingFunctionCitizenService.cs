/*
 * Derives from PCBuildingFunction without adding fields or methods, so it can be instantiated.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionCitizenService : PCBuildingFunction
    {
    }
}
