/*
 * A single particle emitter is created from the "particle_pop" resource when the game loads and is
 * reached through the static pplayer. play moves it to a point, sets the start colour and starts
 * the system.
 */
using UnityEngine;

public class ParticlePlayer : ArenaObject {

	public int qty = 10;

	private ParticleSystem _system;

	protected override void build() {
		base.build();

		//fetch
		_system = gameObject.GetComponent<ParticleSystem>();
	}

	public override void restart() {
		base.restart();

		//may be anything
		_system.Stop();
	}

	public void play(Vector2 symbolPosition, Color col) {
		this.transform.position = symbolPosition;

		ParticleSystem.MainModule main = _system.main;
		main.startColor = new ParticleSystem.MinMaxGradient(col);

		emit();
	}

	[ContextMenu("emit")]
	protected void emit() {
		// The lookup here lets the context-menu emit work even if build has not run yet.
		if(_system == null) _system = gameObject.GetComponent<ParticleSystem>();
		_system.Play();
	}

	[RuntimeInitializeOnLoadMethod]
	protected static void init() {
		GameObject go = (GameObject)Instantiate(Resources.Load("particle_pop"));
		pplayer = go.GetComponent<ParticlePlayer>();
	}

	public static ParticlePlayer pplayer;

}
