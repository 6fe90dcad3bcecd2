/// <summary>
/// Values shared between scenes: the last level number worked out on a win, and the PlayerPrefs
/// key under which ButtonCanvas saves the highest level reached.
/// </summary>
public class GlobalValue {
	public static int levelno;
	public const string levelReached = "levelReached";
}
