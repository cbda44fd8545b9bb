/*
 * Asks CytarenSdk for the bottom banner two seconds after this component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBanner : MonoBehaviour {
	
	void Start()
    {
        Invoke("delayshow", 2f);
    }

    void delayshow()
    {
        CytarenSdk.Instance.ShowBannerBottom();
    }

	void Update () {
		
	}

}
