/*
 * Picks a random color index at start and saves it under "rrn"; unflagged objects take that color,
 * while flagged ones copy their grandparent's renderer color every frame.
 */
using UnityEngine;

public class RandomColor : MonoBehaviour
{
    public Color[] colors;
    public bool flag;

    public bool LoopOnce;
    // Start is called before the first frame update
    void Start()
    {
        // The integer overload excludes colors.Length.
        int currentIndex = Random.Range(0, colors.Length);
        PlayerPrefs.SetInt("rrn", currentIndex);
        if(!flag)
        {
            GetComponent<Renderer>().material.color = colors[currentIndex];

        }
    }

    private void Update()
    {
        if (flag)
        {
            if (transform.parent.parent.GetComponent<Renderer>())
            {
                GetComponent<Renderer>().material.color = transform.parent.parent.GetComponent<Renderer>().material.color;
            }
        }
    }
}
