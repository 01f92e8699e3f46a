/*
 * A Zenject placeholder factory producing MonoBehaviour, with no overrides of its own.
 */
using UnityEngine;
using Zenject;

namespace VM
{
    public class GenericMonoFactory : PlaceholderFactory<MonoBehaviour>
    {
    }
}
