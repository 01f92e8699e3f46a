/*
 * A non-abstract subclass of PCBuildingFunction that declares nothing further.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionPolicePoint : PCBuildingFunction
    {
    }
}
