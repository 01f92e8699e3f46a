// Stand-in for the audio plug-in's scene sound manager.
using UnityEngine;

namespace Belvovan.Audio
{
    public class JHSoundManager : MonoBehaviour
    {
    }
}
