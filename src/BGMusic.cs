using UnityEngine;

public class BGMusic : MonoBehaviour
{
    void Start()
    {
        // Only the second tagged object is removed, so this assumes at most one duplicate exists
        // when a scene loads.
        GameObject[] objs = GameObject.FindGameObjectsWithTag("BGMusic");
        if(objs.Length > 1)
        {
            Destroy(objs[1].gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }


}
