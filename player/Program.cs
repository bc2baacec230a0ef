/// <summary>
/// The start; it loads the game's scenes once src/ joins the build.
/// </summary>
public static class Program {

	public static void Main(string[] args) {
	}
}
