/*
 * Stores one 2D stretch of the path from origin to end and caches its length on every assign.
 * Until it is assigned, or after reset, it counts as unrecorded: length and getMagnitude give -1
 * and debug_draw draws nothing.
 */
using UnityEngine;

public class SnakePathSegment {

	public float length = -1;

	public Vector2 origin;
	public Vector2 end;

	protected bool recorded = false;


	#region get

	public float getMagnitude(){
		if(!this.isRecorded()){ return -1; }

		return Vector2.Distance( this.origin, this.end );
	}


	#endregion



	#region setup
	public void reset(){

		this.recorded = false;
		this.length = -1;

	}

	public void assign( Vector2 newOrigin, Vector2 newEnd ){
		
		this.origin = newOrigin;
		this.end = newEnd;
		this.recorded = true;

		// Vector3 arguments lose their z when converted to these Vector2 parameters.
		this.solveLength();

	}

	public void assignEnd( Vector2 newEnd ){

		this.end = newEnd;
		this.recorded = true;

		this.solveLength();
	}

	protected void solveLength(){

		this.length = Vector2.Distance( this.origin, this.end );

	}

	#endregion


	#region yield
	/// <summary>
	/// normalize : has to be done for segment rotations
	/// </summary>
	/// <returns>The <see cref="UnityEngine.Vector2"/>.</returns>
	public Vector2 normalize(){
		// A zero-length segment, such as the ones SnakePath creates at its front, normalizes to
		// Vector2.zero.
		return (this.end - this.origin).normalized;
	}


	#endregion

	#region behaviours

	public bool isRecorded(){ return this.recorded; }

	public void debug_draw(int idx){

		if(!this.isRecorded()){ return; }

		// Alternating colours by index let neighbouring segments be told apart.
		Debug.DrawLine( this.origin, this.end,
			idx % 2 == 0 ? Color.yellow : Color.cyan );

	}
	#endregion

}
