using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty component, placed on diary entries.
/// </summary>
public class DiaryItem : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }


}
