using System;
using UnityEngine;
[Serializable]public class showAd : MonoBehaviour
{
	
    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
	
    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(50, 50, 200, 200), "Show Ads"))
            GUI.Label(new Rect(0, 0, 100, 100), "click");		

    }
	
    public virtual void Main()
    {
    }
}
