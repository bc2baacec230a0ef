/// <summary>
/// The first scene: the loader, fed with the game's scenes; the guides scene is one the feeder
/// leaves out.
/// </summary>
public static class BootScene {

	public static void build() {
		SnakeEngineLoaderFeeder feeder = SceneKit.add<SnakeEngineLoaderFeeder>("loader", null);
		feeder.scenes = new string[] { "ui", "guides", "arena" };
		feeder.gameObject.AddComponent<EngineLoader>();
	}
}
