/*
 * Float stat read from PlayerPrefs under its label, 0 if absent; set and add store and flush at
 * once.
 */
using UnityEngine;

public class StatFloat : StatField {

	public float val;

	public StatFloat( string label ) : base(label){

		this.val = PlayerPrefs.GetFloat( label, 0.0f );

	}


	public void add( float step ){
		this.set( this.val + step );
	}

	public float get(){
		return this.val;
	}

	/// <summary>
	/// Clears only the in-memory value; the stored one stays until the next set.
	/// </summary>
	public override void reset(){

		this.val = 0.0f;

	}

	public void set(float newVal){

		this.val = newVal;
		PlayerPrefs.SetFloat( this.ppref_label, this.val );
		this.save();

	}
}
