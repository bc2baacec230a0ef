using UnityEngine;

/// <summary>
/// The prefabs the game loads from Resources: the arena's block, food and money, the snake's body
/// part and the particle burst.
/// </summary>
public static class GamePrefabs {

	public static void register() {
		Host.RegisterPrefab("block", () => spawnable<ArenaBlock>("block", 1.2f));
		Host.RegisterPrefab("food", () => {
			GameObject food = spawnable<ArenaFood>("food", 0.8f);
			food.GetComponent<ArenaFood>().maxrange = new DataRange { value = new Vector2(1, 5) };
			return food;
		});
		Host.RegisterPrefab("money", () => spawnable<ArenaMoney>("coin", 0.8f));
		Host.RegisterPrefab("body", () => {
			GameObject body = SceneKit.node("body", null, typeof(SnakeBody));
			SceneKit.visual(body, null, false);
			return body;
		});
		Host.RegisterPrefab("particle_pop", () => SceneKit.node("particle_pop", null, typeof(ParticleSystem), typeof(ParticlePlayer)));
	}

	static GameObject spawnable<T>(string name, float scale) where T : SnakeSpawnObject {
		GameObject go = SceneKit.node(name, null, typeof(T), typeof(Timer));
		go.transform.localScale = Vector3.one * scale;
		go.GetComponent<T>().use_particle_on_collect = true;
		SceneKit.visual(go, SceneKit.sprite(name), true);
		return go;
	}
}
