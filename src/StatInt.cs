/*
 * Int stat read from PlayerPrefs under its label, 0 if absent; set and add store and flush at
 * once.
 */
using UnityEngine;

public class StatInt : StatField {

	public int val;

	public StatInt( string label ) : base(label){

		this.val = PlayerPrefs.GetInt( label, 0 );

	}


	public void add( int step ){
		this.set( this.val + step );
	}

	public int get(){
		return this.val;
	}

	/// <summary>
	/// Clears only the in-memory value; the stored one stays until the next set.
	/// </summary>
	public override void reset(){

		this.val = 0;

	}

	public void set(int newVal){

		this.val = newVal;
		PlayerPrefs.SetInt( this.ppref_label, this.val );
		this.save();

	}
}
