/*
 * A generic ScriptableObject base whose nested Factory is a Zenject placeholder factory producing
 * T.
 */
using UnityEngine;
using Zenject;

namespace VM
{
    public class VMScriptableObjectWithFactory<T> : ScriptableObject
    {
        public class Factory : PlaceholderFactory<T>
        {
        }
    }
}
