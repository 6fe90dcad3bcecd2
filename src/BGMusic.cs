using UnityEngine;

public class BGMusic : MonoBehaviour
{
    void Start()
    {
        // A newly loaded copy removes itself, so the persistent one keeps playing.
        GameObject[] objs = GameObject.FindGameObjectsWithTag("BGMusic");
        if(objs.Length > 1)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }


}
