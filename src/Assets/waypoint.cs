using System;
using UnityEngine;
[Serializable]public class waypoint : MonoBehaviour
{
    public static bool isNextPointActive;

    // Hands a cleared checkpoint on, so that the next checkpoint's wave starts.
    public virtual void Update()
    {
        if (CharacterEnemyAI.isCheckPointsClear)
        {
            CharacterEnemyAI.isCheckPointsClear = false;
            isNextPointActive = true;
        }
    }
}
