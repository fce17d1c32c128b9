/*
 * Drives a Light's intensity from the sun's sky value while switched on. The light ramps up,
 * holds, then ramps down across one band of that value. Open toggles the switch and Off forces it
 * off; FixedUpdate does the per-step work.
 */
using UnityEngine;

public class LiMove : MonoBehaviour {

    public bool isOperation;
	
	/// <summary>
	/// Turning on leaves the intensity unchanged until FixedUpdate next writes it; turning off
	/// zeroes it at once.
	/// </summary>
	public void Open () {
        if (isOperation==false)
        {
		isOperation = true;
        }
        else
        {
        isOperation = false;
        this.gameObject.GetComponent<Light>().intensity=0;
        }
	}

    public void Off()
    {
        isOperation = false;
        this.gameObject.GetComponent<Light>().intensity = 0;
    }

    void FixedUpdate()
    {
        if(isOperation==true)
        {
            // Outside the open band 216 to 336 nothing is written, so the light keeps whatever
            // intensity it last had.
            if(216<DataManager._Instance.sun.GetComponent<sunMove>().sky && DataManager._Instance.sun.GetComponent<sunMove>().sky<336)
            {
                if(216 <DataManager._Instance.sun.GetComponent<sunMove>().sky && DataManager._Instance.sun.GetComponent<sunMove>().sky <= 240)
                {
                    // Rises toward 4 across 216 to 240; a float sky of 228 gives 12/24*4 = 2.
                    float a= (DataManager._Instance.sun.GetComponent<sunMove>().sky - 216)/24*4;
                    this.gameObject.GetComponent<Light>().intensity = a;
                }
                else if (240 < DataManager._Instance.sun.GetComponent<sunMove>().sky && DataManager._Instance.sun.GetComponent<sunMove>().sky <= 312)
                {
                    this.gameObject.GetComponent<Light>().intensity = 4;
                }
                else if (312 < DataManager._Instance.sun.GetComponent<sunMove>().sky && DataManager._Instance.sun.GetComponent<sunMove>().sky <= 336)
                {
                    // Mirrors the rise: a sky of 324 gives 12/24*4 = 2, and the value reaches 0 at
                    // 336.
                    float a = (336 - DataManager._Instance.sun.GetComponent<sunMove>().sky) / 24*4;
                    this.gameObject.GetComponent<Light>().intensity = a;
                }
            }
        }
    }
}
