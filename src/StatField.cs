/*
 * Base of PlayerPrefs-backed stats; it holds the key, and save flushes all PlayerPrefs.
 */
using UnityEngine;

public abstract class StatField {

	public string ppref_label = string.Empty;


	public StatField( string label ){

		this.ppref_label = label;

	}


	public void save(){

		PlayerPrefs.Save();

	}


	public abstract void reset();


}
