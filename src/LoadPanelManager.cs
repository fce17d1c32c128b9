/*
 * Runs a loading panel for an asynchronous scene load. Init looks up the panel's parts and resets
 * them. LoadScene is a coroutine that loads the named scene with activation held back and advances
 * currentProgress in 0.02 steps, and SetProgress clamps that value into NowP. FixedUpdate spins
 * two rings until NowP reaches 1 and prints the percentage.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadPanelManager : MonoBehaviour
{
    public Slider ToLoad;
    AsyncOperation asyn;
    public float NowP = 0;
    private bool isOK = false;
    public Text currentSlider;
    public float targetProgress;
    public float currentProgress;
    public float text;//传出百分比
    public int m = 7;//判断登陆时加载界面转动的速度大小
    private GameObject ObjBg;
    private GameObject ObjFg;
    // Use this for initialization
    public void Init()
    {
        currentSlider = transform.Find("Bg/Text").GetComponent<Text>();
        ToLoad = transform.Find("Bg/Slider").GetComponent<Slider>();
        ObjBg = ToLoad.transform.Find("Bg").gameObject;
        ObjFg = ToLoad.transform.Find("Fg").gameObject;
        ToLoad.value = 0;
        NowP = 0;
        isOK = false;
        MapShow();      
    }
    private void MapShow()
    {
        // Random.Range with int arguments excludes the upper bound, so ids 160 to 173 can be
        // picked.
        int str = UnityEngine.Random.Range(160,174);
        transform.Find("Bg/MapShow").GetComponent<Text>().text = Tools.StrHin(str);
    }
    void FixedUpdate()
    {
        if(!isOK)
        {
            // The two images turn in opposite directions by m degrees per fixed step and stop once
            // SetProgress has seen a full value.
            ObjBg.transform.Rotate(0, 0, m );
            ObjFg.transform.Rotate(0, 0, -m);
        }

        // Repeated 0.02 float steps can land slightly above 1, so the displayed value is capped.
        if (currentProgress > 1)
        {
            text = 1;
        }
        else
        {
            text = currentProgress;
        }
        // Shows the percentage: 0.5 reads "50%" and full reads "100%".
        currentSlider.text=(text*100).ToString("f0") +"%";
    }
    public IEnumerator LoadScene(string name)//加载场景动态进度条
    {

        currentProgress = targetProgress = 0;
        asyn = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(name);
        // Unity reports progress only up to 0.9 while activation is held. The first loop waits for
        // 0.9 and the second fills the bar the rest of the way.
        asyn.allowSceneActivation = false;
        while (currentProgress < 0.9f)
        {
            targetProgress = asyn.progress;
            // Climbs 0.02 per frame, so the bar moves smoothly even when the load jumps ahead.
            while (currentProgress < targetProgress)
            {
                currentProgress += 0.02f;
                SetProgress(currentProgress);
                yield return new WaitForEndOfFrame();
            }
            yield return null;
        }

        targetProgress = 1.0f;
        while (currentProgress < targetProgress)
        {
            currentProgress += 0.02f;
            SetProgress(currentProgress);
            yield return new WaitForEndOfFrame(); 
        }
        // Only now may the loaded scene replace the current one.
        asyn.allowSceneActivation = true;

        yield return new WaitForEndOfFrame();
    }

    public void SetProgress(float progress)
    {
        NowP = Mathf.Clamp(progress, 0, 1);
        // The exact comparison works because Clamp returns 1 for any value above it.
        if (NowP == 1)
        {
            isOK = true;
        }
    }
}
