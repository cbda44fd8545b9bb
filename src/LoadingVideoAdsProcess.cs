/*
 * Shows a short-lived video loading overlay. A singleton, created on first access from
 * CytarenSdk.Instance.loadingAdPref and kept across scene loads, sets the loading_result text and
 * toggles loading_ads. ProcessLoadingResult shows the overlay, switching to a failure message when
 * isFail is true, and starts a coroutine that hides it one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingVideoAdsProcess : MonoBehaviour
{
    public GameObject loading_result;
    public GameObject loading_ads;

    static LoadingVideoAdsProcess _instance;
    public static LoadingVideoAdsProcess Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Instantiate(CytarenSdk.Instance.loadingAdPref);
                DontDestroyOnLoad(_instance);
            }

            return _instance;
        }

    }
    void OnEnable()
    {

    }

    void Start()
    {

    }

    void Update()
    {
    }

    public void ResetLoadingHint()
    {
        loading_result.GetComponent<Text>().text = "The Video is Loading... \n Please Wait !";
    }
    public void DisableLoadingResult()
    {
        loading_ads.SetActive(false);
    }
    public void ProcessLoadingResult(bool isFail, bool isCn = false)
    {
        if (isFail)
        {
            loading_result.GetComponent<Text>().text = isCn ? "视频加载失败!!" : "Video Loading Fail !!";
        }

        loading_ads.SetActive(true);
        // A failure message stays in the text until ResetLoadingHint restores the waiting message.
        StartCoroutine(DisableLoadingAdsUI());
    }
    IEnumerator DisableLoadingAdsUI()
    {
        yield return new WaitForSeconds(1);
        loading_ads.SetActive(false);
    }
}
