/*
 * Turns a speech panel (name and dialogue) to face the main camera every frame, fades it out on a
 * timer, then destroys it. It needs the children NBack, DBack, NBack/NameShow and DBack/Dialogue.
 */
using UnityEngine;
using UnityEngine.UI;

public class UPCanvasRota : MonoBehaviour
{
    /// <summary>
    /// Lifetime in seconds. Starting from 2, the text is set to white once less than 1.85 remains,
    /// fades during the last second, and the object is destroyed after the timer passes 0.
    /// </summary>
    public float isTime = 2;

    // Start is called before the first frame update
    void Start()
    {

    }

    //特效坐标与摄像机同样的旋转
    private void LateUpdate()
    {
        gameObject.transform.rotation = Camera.main.transform.rotation;//特效一直朝向摄像机
        if (isTime > 0)
        {
            isTime -= Time.deltaTime;
            if (isTime < 1)
            {
                // Example: at isTime 0.6 the backgrounds are black at alpha 0.3 and the text white
                // at alpha 0.6.
                Color color = new Color(0, 0, 0, isTime / 2);
                Color Nametextcolor = new Color(1, 1, 1, isTime);
                gameObject.transform.Find("NBack").GetComponent<Image>().color = color;
                gameObject.transform.Find("DBack").GetComponent<Image>().color = color;
                gameObject.transform.Find("NBack/NameShow").GetComponent<Text>().color = Nametextcolor;
                gameObject.transform.Find("DBack/Dialogue").GetComponent<Text>().color = Nametextcolor;
            }
            else if (isTime < 1.85f)
            {
                gameObject.transform.Find("NBack/NameShow").GetComponent<Text>().color = Color.white;
                gameObject.transform.Find("DBack/Dialogue").GetComponent<Text>().color = Color.white;
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
