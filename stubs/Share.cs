// Stand-in for the share plugin's Share behaviour: menu.cs only holds a field of it.
using UnityEngine;

public class Share : MonoBehaviour { }
