/*
 * Holds a position and rotation snapshot of a Transform. It is filled from a Transform or from
 * values, refreshed by record, and written back onto a Transform by apply.
 */
using UnityEngine;

[System.Serializable]
public class SnakePartPosition {

	public Vector3 position;
	public Quaternion rotation;

	public SnakePartPosition( Transform tr ){

		this.position = tr.position;
		this.rotation = tr.rotation;

	}
	public SnakePartPosition(Vector3 pos, Quaternion quat){
		this.position = pos;
		this.rotation = quat;
	}


	public void record( Transform target){

		this.position = target.position;
		this.rotation = target.rotation;

	}

	public void apply( Transform target){

		target.position = this.position;
		target.rotation = this.rotation;

	}

}
