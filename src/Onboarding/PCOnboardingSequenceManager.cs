/*
 * A ScriptableObject subclass whose class body is empty.
 */
using UnityEngine;

namespace PC.Onboarding
{
    public class PCOnboardingSequenceManager : ScriptableObject
    {
    }
}
