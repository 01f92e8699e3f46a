/*
 * Gives the structure component a factory that makes a new game object with the given name, adds
 * the component to it and injects it.
 */
using UnityEngine;
using Zenject;

namespace PC.WorldView
{
    public class PCWorldViewStructure : MonoBehaviour
    {
        public class Factory : PlaceholderFactory<string, PCWorldViewStructure>
        {
            [Inject] private DiContainer Container;

            public override PCWorldViewStructure Create(string name)
            {
                return Container.InstantiateComponentOnNewGameObject<PCWorldViewStructure>(name);
            }
        }
    }
}
