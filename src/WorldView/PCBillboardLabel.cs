/*
 * Gives the label component a factory that copies a given prefab under a given parent transform
 * and returns the copy, which the container injects.
 */
using UnityEngine;
using Zenject;

namespace PC.WorldView
{
    public class PCBillboardLabel : MonoBehaviour
    {
        public class Factory : PlaceholderFactory<PCBillboardLabel, Transform, PCBillboardLabel>
        {
            [Inject] private DiContainer Container;

            public override PCBillboardLabel Create(PCBillboardLabel prefab, Transform parent)
            {
                return Container.InstantiatePrefabForComponent<PCBillboardLabel>(prefab, parent);
            }
        }
    }
}
