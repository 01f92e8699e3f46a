/*
 * A memberless ScriptableObject implementing IGameManager, ISceneInitializator and
 * ISerializableRootsProvider at once.
 */
using UnityEngine;
using VM;

namespace PC
{
    public class PCGameManager : ScriptableObject, IGameManager, ISceneInitializator, ISerializableRootsProvider
    {
    }
}
