/// <summary>
/// A duration in seconds, and whether the timer starts over when it ends.
/// </summary>
[System.Serializable]
public class DataTimer {
	public float time = 1;
	public bool loop = false;
}
