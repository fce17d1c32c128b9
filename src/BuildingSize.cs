/*
 * Trigger volume on a building piece being placed. While build mode is on and its ObjectControl is
 * the selected or current object, any overlapping collider not tagged Role turns its material red
 * and clears isOK; leaving restores green and sets isOK again. Object_Up and Object_Down, called
 * from outside, move the parent up onto a Cover or stackable type-4 object, or down by 2 units.
 * OpenColor reapplies the colour that matches isOK.
 */
using UnityEngine;

public class BuildingSize : MonoBehaviour
{
    private RaycastHit hit;

    public GameObject ObjectControl;

    /// <summary>
    /// Tag of the last blocking collider; on exit, only a collider with this same tag turns the
    /// volume green again.
    /// </summary>
    public string end;

    public GameObject ter;

    /// <summary>
    /// True when no blocking overlap is recorded; Start sets it to true.
    /// </summary>
    public bool isOK;

    private Color isB;

    private Color isR;

    private Vector3 BoxV3;

    void Start()
    {
        // Green and red with 0.9 alpha, assigned to the material whenever the blocked state
        // changes.
        isB = new Color(0, 0.7f, 0, 0.9f);//没碰到物体
        isR = new Color(0.7f, 0, 0, 0.9f);
        isOK = true;

    }
    void OnTriggerEnter(Collider other)
    {
        // Ignored outside build mode and for volumes whose ObjectControl is neither OptForObject
        // nor AtPresentObj, so only the piece being placed reacts.
        if (!UiManager._Instance.isBuild) { return; }
        if (ObjectControl != UiManager._Instance.OptForObject && ObjectControl != UiManager._Instance.AtPresentObj) { return; }
        if (other != null)
        {
            if (other.tag != "Role")
            {
                this.gameObject.GetComponent<Renderer>().material.color = isR;
                isOK = false;
                end = other.tag;
            }
        }

    }
    /// <summary>
    /// Repeats the red marking on every physics step of an overlap, so after one obstacle's exit
    /// turns the volume green, another non-Role collider still inside turns it red again.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (!UiManager._Instance.isBuild) { return; }
        if (ObjectControl != UiManager._Instance.OptForObject && ObjectControl != UiManager._Instance.AtPresentObj) { return; }
        if (other != null)
        {
            if (other.tag != "Role")
            {
                this.gameObject.GetComponent<Renderer>().material.color = isR;
                isOK = false;
                end = other.tag;
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (!UiManager._Instance.isBuild) { return; }
        if (ObjectControl != UiManager._Instance.OptForObject && ObjectControl != UiManager._Instance.AtPresentObj) { return; }
        // Example: entering a collider tagged A sets end to A. Leaving a collider with a different
        // tag keeps the red state, and leaving one tagged A restores green and clears end.
        if (end != null)
        {
            if (other.tag == end)
            {
                if (other.tag != "Role")
                {
                    this.gameObject.GetComponent<Renderer>().material.color = isB;
                    isOK = true;
                    end = null;
                }
            }
        }
    }

    /// <summary>
    /// Acts only for the selected object and ignores itself, BeiJiChuan objects and the Role,
    /// Enemy, Source and Player tags. A Cover lifts the parent to 2 above the other object's
    /// parent. Otherwise the other collider must carry an ObjectControlManager, and only type 4
    /// with Category 101 to 150 lifts it the same way.
    /// </summary>
    public void Object_Up(GameObject other)
    {
        if (UiManager._Instance.OptForObject != null)
        {
            if (this.ObjectControl != UiManager._Instance.OptForObject) { return; }
            if (other.tag != "BeiJiChuan" && other.gameObject != this.ObjectControl.gameObject)
            {
                if (other.tag == "Role" || other.tag == "Enemy" || other.tag == "Source" || other.tag == "Player")
                {
                    return;
                }
                var p = other.gameObject.transform.parent.localPosition.y;//物体放置的高度
                var m = this.transform.parent.localPosition.y;//物体的当前高度
                if (other.tag == "Cover")
                {
                    this.transform.parent.position = new Vector3(this.transform.parent.position.x, other.transform.parent.position.y+2, this.transform.parent.position.z);
                    return;
                }
                if (other.tag != "Player" && other.GetComponent<ObjectControlManager>().type == 4 && (other.GetComponent<ObjectControlManager>().Category <= 150 && other.GetComponent<ObjectControlManager>().Category >= 101))
                {
                    this.transform.parent.position = new Vector3(this.transform.parent.position.x, other.transform.parent.position.y + 2, this.transform.parent.position.z);
                }
            }
        }
    }

    /// <summary>
    /// Both branches lower the parent by 2 only when its y is at least 2, so this step never takes
    /// y below 0: y 3 becomes 1, while y 1.5 stays.
    /// </summary>
    public void Object_Down(GameObject other)
    {
        if (UiManager._Instance.OptForObject != null)
        {
            if (this.ObjectControl != UiManager._Instance.OptForObject) { return; }
 if (other.tag != "BeiJiChuan" && other.gameObject != this.ObjectControl.gameObject && other.tag != "Role" && other.tag != "Enemy" && other.tag != "Source")
 {
    if (other.tag == "Cover")
    {
        if (this.transform.parent.position.y >= 2)
        {
            this.transform.parent.position = new Vector3(this.transform.parent.position.x, this.transform.parent.position.y - 2, this.transform.parent.position.z);
        }
    }
    else
    {
        Debug.Log(other.tag);
        Debug.Log(other.name);
        if (this.transform.parent.position.y >= 2)
        {
            this.transform.parent.position = new Vector3(this.transform.parent.position.x, this.transform.parent.position.y - 2, this.transform.parent.position.z);
        }
    }
        
 }
        }


    }
    /// <summary>
    /// Re-syncs the material colour with isOK without waiting for a trigger event.
    /// </summary>
    public void OpenColor()
    {
        if (isOK)
        {
            this.gameObject.GetComponent<Renderer>().material.color = isB;
        }
        else
        {
            this.gameObject.GetComponent<Renderer>().material.color = isR;
        }
    }
}
