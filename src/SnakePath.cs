/*
 * Keeps a trail of 500 reusable segments that follows a transform, with segment 0 always the
 * newest. record closes segment 0 at the transform's current position. It then takes the oldest
 * segment off the end, clears it and reinserts it at the front as a zero-length segment starting
 * there.
 */
using UnityEngine;
using System.Collections.Generic;

public class SnakePath {

	public List<SnakePathSegment> segments;
	protected int segmentsCount = 500;

	#region setup
	public SnakePath(){

		this.segments = new  List<SnakePathSegment>();

		for(int i = 0; i < this.segmentsCount ; i++){

			this.segments.Add( new SnakePathSegment() );

		}


	}

	#endregion

	#region public feats

	public void reset(  Transform head  ){

		for( int i = 0 ; i < this.segments.Count ; i++ ){

			this.segments[i].reset();

		}

		this.segments[0].assign( head.position, head.position );
		// After reset, segments 0 and 1 both sit at the head position with zero length.
		this.record(  head );

	}

	public void recordTransform(Transform tr){

		this.segments[0].assign( tr.position, tr.position );

	}


	public void record( Transform tr ){

		// update current segment
		this.segments[0].assignEnd( tr.position );

		// shift_segments
		var sh = this.segments[ this.segments.Count - 1 ];

		this.segments.Remove(sh);

		// reset reassign
		sh.reset();
		this.segments.Insert( 0, sh );

		this.recordTransform( tr );

	}

	#endregion


	#region behaviours
	public void forceNextSegment(){}


	protected void shift(){

		var sh = this.segments[ this.segments.Count - 1 ];
		this.segments.Remove(sh);

		// reset reassign
		sh.reset();
		this.segments.Insert( 1, sh );

	}


	#endregion


}
