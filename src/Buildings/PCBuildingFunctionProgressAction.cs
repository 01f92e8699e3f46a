/*
 * An instantiable PCBuildingFunction with an empty body and inherited behaviour only.
 */
namespace PC.Buildings
{
    public class PCBuildingFunctionProgressAction : PCBuildingFunction
    {
    }
}
