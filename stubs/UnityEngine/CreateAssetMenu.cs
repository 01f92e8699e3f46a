// Stand-in for Unity's CreateAssetMenu attribute: the editor's menu entry of an asset.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenu : Attribute
    {
        public string fileName { get; set; }

        public string menuName { get; set; }
    }
}
