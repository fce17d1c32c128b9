using UnityEngine;

public class InnMeItem : MonoBehaviour
{
    public int Prop;
    public int PropN;
    public int Gold;
}
