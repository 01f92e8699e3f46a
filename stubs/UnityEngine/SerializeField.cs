// Stand-in for Unity's SerializeField attribute: marks a field that the editor assigns.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
