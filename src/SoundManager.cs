/*
 * Plays named clips, immediately or after a delay, on the AudioSource of the object named
 * SoundManager; callers go through the static call, which looks that object up on every call.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the game's sounds by clip name through the AudioSource of the SoundManager object.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioClip[] clips;

	public static void call(string soundId, float delay = 0, bool flag = false) {
		ToolsManager.getManager<SoundManager>("SoundManager").play(soundId, delay);
	}

	protected void play(string soundId, float delay) {
		AudioClip clip = null;
		// The last clip with a matching name wins; a null clips array finds nothing and only logs
		// the warning.
		for(int i = 0; clips != null && i < clips.Length; i++) {
			if(clips[i].name == soundId) clip = clips[i];
		}

		if(clip == null) {
			Debug.LogWarning("SoundManager::no sound " + soundId);
			return;
		}

		StartCoroutine(playDelayed(clip, delay));
	}

	protected IEnumerator playDelayed(AudioClip clip, float delay) {
		// With a delay of 0 or less, the coroutine plays the clip inside StartCoroutine, before
		// play returns.
		if(delay > 0) yield return new WaitForSeconds(delay);

		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
