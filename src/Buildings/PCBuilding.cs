/*
 * Closes VMScriptableObjectWithFactory over PCBuilding, so its nested Factory produces PCBuilding.
 */
using VM;

namespace PC.Buildings
{
    public class PCBuilding : VMScriptableObjectWithFactory<PCBuilding>
    {
    }
}
