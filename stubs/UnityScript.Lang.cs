// Stand-in for UnityScript's library: CharacterEnemyAI.cs names the namespace and uses nothing in it.
namespace UnityScript.Lang { }
