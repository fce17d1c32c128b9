/*
 * Once iskai is set, makes a Light pulse between zero and 1.6 in steps of 0.2, one step per ten
 * seconds of frame time. The sign of str picks the direction and end is the ten-second timer. Init
 * records the starting intensity, which sets the first direction.
 */
using UnityEngine;

public class LightMove : MonoBehaviour {

    public bool  iskai;
    private float str;//上一次强度
    /// <summary>
    /// Timer in seconds: counts down from 10 while dimming and up to 10 while brightening.
    /// </summary>
    private float end;
    public void Init()
    {
        str = this.gameObject.GetComponent<Light>().intensity;//第一次记录初始化强度
        // A lit light starts dimming after a full ten-second wait. An unlit one leaves end at 0,
        // so it waits ten seconds before its first brightening step.
        if(str > 0)
        {
            end = 10;
        } 
    }
    void LateUpdate()
    {
        if (iskai == true)
        {
            if (str > 0)
            {            
                 end-= Time.deltaTime;          
                if (end <= 0)
                {
                    if (this.gameObject.GetComponent<Light>().intensity <= 0)
                    {
                        // Intensity has reached zero, so str becomes non-positive and the next
                        // frame takes the brightening branch, counting end up from where it
                        // stopped.
                        str = this.gameObject.GetComponent<Light>().intensity;
                    }
                    else
                    {
                        this.gameObject.GetComponent<Light>().intensity -= 0.2f;
                         end = 10;
                    }
                }
            }
            else
            {
                 end += Time.deltaTime;
                if (end >= 10)
                {
                    if (this.gameObject.GetComponent<Light>().intensity >= 1.6f)
                    {
                        // Storing a positive intensity flips back to dimming, counting end down
                        // from its current value; from 1.6 it takes eight steps, about 80 seconds,
                        // to reach 0.
                        str = this.gameObject.GetComponent<Light>().intensity;
                    }
                    else
                    {
                        this.gameObject.GetComponent<Light>().intensity += 0.2f;
                        end = 0;
                    }
                }
            }
        }
    }
}
