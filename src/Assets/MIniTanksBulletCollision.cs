/*
 * Takes 7 health from the referenced PlayerProperties each time a Player-tagged collider starts
 * touching this object.
 */
using System;
using UnityEngine;
[Serializable]public class MIniTanksBulletCollision : MonoBehaviour
{
    public PlayerProperties playerObject;

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
            playerObject.playerHealth -= 7F;
    }

    public virtual void Main()
    {
    }
}
