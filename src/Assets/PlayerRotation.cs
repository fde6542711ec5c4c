/*
 * Flips the static isPause flag on each Escape press and holds the enemy fire position object.
 */
using System;
using UnityEngine;
[Serializable]public class PlayerRotation : MonoBehaviour
{
    public static bool isPause;
    public GameObject enemyFirePos;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            isPause = !isPause;
    }
}
