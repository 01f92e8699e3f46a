/*
 * An instantiable PCBuildingFunction subclass that declares no members of its own.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionCitizenShelter : PCBuildingFunction
    {
    }
}
