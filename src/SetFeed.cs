using UnityEngine;
using UnityEngine.UI;

public class SetFeed : MonoBehaviour {
	 
    /// <summary>
    /// Awake and Update are empty, so this component currently has no effect.
    /// </summary>
    void Awake()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
