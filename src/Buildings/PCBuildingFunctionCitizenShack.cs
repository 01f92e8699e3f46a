/*
 * A concrete subclass of PCBuildingFunction; its body is empty.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionCitizenShack : PCBuildingFunction
    {
    }
}
