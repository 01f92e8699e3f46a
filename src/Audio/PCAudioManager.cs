/*
 * Stores four ScriptableObject references in private serialized fields and exposes each through a
 * getter-only property. Outside code can read them, but only serialization or reflection can
 * assign them; each stays null until assigned.
 */
using UnityEngine;

namespace PC.Audio
{
    public class PCAudioManager : ScriptableObject
    {
        [SerializeField] private ScriptableObject audioModuleMusicSystem;

        public ScriptableObject AudioModuleMusicSystem => audioModuleMusicSystem;

        [SerializeField] private ScriptableObject audioModulePhaseAmbients;

        public ScriptableObject AudioModulePhaseAmbients => audioModulePhaseAmbients;

        [SerializeField] private ScriptableObject audioModuleOneShotSounds;

        public ScriptableObject AudioModuleOneShotSounds => audioModuleOneShotSounds;

        [SerializeField] private ScriptableObject audioModuleWeatherSounds;

        public ScriptableObject AudioModuleWeatherSounds => audioModuleWeatherSounds;
    }
}
