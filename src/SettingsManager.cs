using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs: the mute switch.
/// </summary>
public class SettingsManager {

	protected const string ppref_muted = "settings_muted";

	public static bool isMuted() {
		return PlayerPrefs.GetInt(ppref_muted, 0) == 1;
	}

	public static void setMuted(bool muted) {
		PlayerPrefs.SetInt(ppref_muted, muted ? 1 : 0);
		PlayerPrefs.Save();
	}
}
