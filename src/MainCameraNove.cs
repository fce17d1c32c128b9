/*
 * Positions a camera relative to the player and keeps it inside bounds derived from the current
 * map's size. Init reads the size of the player's map, places the camera at a fixed offset and
 * angle, stores that offset in pos, and turns Loz and Lox into upper limits. LateUpdate then
 * follows the player, with the player's x and z held within those limits. When isCameraMove is
 * set, it instead clamps the main camera's own position against the same limits shifted by pos.
 */
using UnityEngine;
public class MainCameraNove : MonoBehaviour
{
    public GameObject Player;
    /// <summary>
    /// Offset from the player to the camera; Init fixes it, and LateUpdate adds it to the player's
    /// clamped position every frame.
    /// </summary>
    public Vector3 pos;
    public bool isPolat = true;
    /// <summary>
    /// Defaults used when no map entry matches the player's map.
    /// </summary>
    private float MapZ = 80;
    private float MapX = 80;
    /// <summary>
    /// Lpx and Lpz are the lower x and z limits for the followed point. Lox and Loz start as
    /// margins and become upper limits in fanwei. With an 80 by 80 map the followed point is held
    /// to 15.5 to 74.5 on both axes.
    /// </summary>
    private float Loz = 5.5f;
    private float Lpz = 15.5f;
    private float Lox = 5.5f;
    private float Lpx = 15.5f;
    public bool isCameraMove;
    public void Init()
    {
        for(int i=0;i< DataManager._Instance.map.Count;i++)
        {
            if(DataManager._Instance.map[i].Id== UiManager._Instance.playerdata.MapId)
            {
                MapX=DataManager._Instance.map[i].MapX;
                MapZ=DataManager._Instance.map[i].MapZ;
                break;
            }
        }
        // A camera object named Camera looks straight down from height 30. Any other gets a
        // 55-degree view from an equal x and z offset of 13.863, and both use a yaw of 225.
        if (gameObject.name=="Camera")
        {
            gameObject.transform.position = new Vector3(UiManager._Instance.player.transform.position.x, 30f, UiManager._Instance.player.transform.position.z);
            gameObject.transform.localRotation = Quaternion.Euler(90, 225, 0); 
        }
        else
        {
            gameObject.transform.localRotation = Quaternion.Euler(55, 225, 0);
            gameObject.transform.position = new Vector3(UiManager._Instance.player.transform.position.x + 13.863f, UiManager._Instance.player.transform.position.y + 30f, UiManager._Instance.player.transform.position.z + 13.863f);
        }



        pos = gameObject.transform.position - UiManager._Instance.player.transform.position;
        fanwei();
    }

    private void fanwei()
    {
        // Rewrites Loz and Lox from their current values, so they hold MapZ - 5.5 and MapX - 5.5
        // only after a single run.
        Loz = MapZ - Loz;
        Lox = MapX - Lox;
    }


    void LateUpdate()
    {
        if (isPolat == true)
        {
            if (isCameraMove == true)
            {
                // Moves Camera.main rather than this object. The y clamp uses the current y as its
                // lower bound, so y never changes.
                Camera.main.transform.position = new Vector3(Mathf.Clamp(Camera.main.transform.position.x, pos.x + Lpx, pos.x + Lox), Mathf.Clamp(Camera.main.transform.position.y, Camera.main.transform.position.y, Camera.main.transform.position.y + 10f), Mathf.Clamp(Camera.main.transform.position.z, pos.z + Lpz, pos.z + Loz));
            }
            else
            {
                // With no player the camera stays where it was.
                if (UiManager._Instance.player != null)
                {
                    Vector3 cr = UiManager._Instance.player.transform.position;
                    // Together the nine branches clamp x into Lpx..Lox and z into Lpz..Loz
                    // independently; y comes from the player unchanged. On an 80 map, a player at
                    // x 10, z 90 gives a followed point of 15.5, 74.5.
                    if (cr.x >= Lpx && cr.x <= Lox && cr.z >= Lpz && cr.z <= Loz)
                    {
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x < Lpx && cr.z >= Lpz && cr.z <= Loz)
                    {
                        cr.x = Lpx;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x > Lox && cr.z >= Lpz && cr.z <= Loz)
                    {
                        cr.x = Lox;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x >= Lpx && cr.x <= Lox && cr.z < Lpz)
                    {
                        cr.z = Lpz;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x >= Lpx && cr.x <= Lox && cr.z > Loz)
                    {
                        cr.z = Loz;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x > Lox && cr.z > Loz)
                    {
                        cr.x = Lox;
                        cr.z = Loz;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x < Lpx && cr.z > Loz)
                    {
                        cr.x = Lpx;
                        cr.z = Loz;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x < Lpx && cr.z < Lpz)
                    {
                        cr.x = Lpx;
                        cr.z = Lpz;
                        this.gameObject.transform.position = cr + pos;
                    }
                    else if (cr.x > Lox && cr.z < Lpz)
                    {
                        cr.x = Lox;
                        cr.z = Lpz;
                        this.gameObject.transform.position = cr + pos;
                    }
                }

            }
        }
    }
}
