/*
 * A generic ScriptableObject base whose nested Factory is a Zenject placeholder factory producing
 * T.
 */
using UnityEngine;
using Zenject;

namespace PC
{
    public class PCScriptableObjectWithFactory<T> : ScriptableObject
    {
        public class Factory : PlaceholderFactory<T>
        {
        }
    }
}
