/*
 * Holds the player's health, a public float that starts at 100.
 */
using System;
using UnityEngine;
[Serializable]public class PlayerProperties : MonoBehaviour
{
    public float playerHealth = 100F;
}
