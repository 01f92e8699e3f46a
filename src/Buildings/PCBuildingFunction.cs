/*
 * An abstract base for building functions, with a factory that maps an EFunctionType to whatever
 * PCBuildingFunctionAbstract the container has bound with that value as its id.
 */
using Zenject;

namespace PC.Buildings
{
    public abstract class PCBuildingFunction : PCBuildingFunctionAbstract
    {
        public class FunctionFactory : PlaceholderFactory<PCDataBuildingsModesTuple.EFunctionType, PCBuildingFunctionAbstract>
        {
            [Inject] private DiContainer Container;

            public override PCBuildingFunctionAbstract Create(PCDataBuildingsModesTuple.EFunctionType type)
            {
                // The enum value is the binding id; if no binding carries it, resolution fails
                // with an exception instead of returning null.
                return Container.ResolveId<PCBuildingFunctionAbstract>(type);
            }
        }
    }
}
