/*
 * TryReset clears a private loading flag when it is set; when the flag is already false, the call
 * changes nothing.
 */
using UnityEngine;

namespace PC
{
    public class PCLoadingScreenManager : ScriptableObject
    {
        private bool IsLoading;

        public void TryReset()
        {
            if (IsLoading)
            {
                IsLoading = false;
            }
        }
    }
}
