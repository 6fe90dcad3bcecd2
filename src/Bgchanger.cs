using UnityEngine;

/// <summary>
/// Holds a level scene's backgrounds; ButtonCanvas picks the win and lose backgrounds from mainbg
/// by the "rrn" index.
/// </summary>
public class Bgchanger : MonoBehaviour {
	public Sprite[] mainbg;
}
