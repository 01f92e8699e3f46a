/*
 * An instantiable PCBuildingFunction subclass that adds no members.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionScavengerCamp : PCBuildingFunction
    {
    }
}
