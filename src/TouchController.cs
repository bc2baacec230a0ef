/*
 * Turns one touch into a virtual joystick. The first finger touching the object claims the stick,
 * and its start point becomes the origin. Each frame, Update follows that finger, drags the origin
 * along when the finger goes beyond joyMagn, and keeps the clamped offset as the stick read by
 * getStick. Releasing that finger zeroes the stick, hides the joystick renderers and raises
 * onFingerRelease.
 */
using UnityEngine;

public class TouchController : InputObject {

	public Renderer joyBase;
	public Renderer joyFinger;

	private Vector3 joystickVector = Vector3.zero;
	private Vector3 origin = Vector3.zero;

	/// <summary>
	/// -1 means no finger holds the stick, and Update then skips all work.
	/// </summary>
	private int _fingerId = -1;
	public System.Action onFingerRelease;

	public bool useJoyVisualisation = true;

	protected float joyMagn = 2;


	#region setup
	protected override void Start(){
		base.Start();

		this.clearFeedback();

	}

	#endregion

	#region user inputs
	protected override void onTouchOver(InputTouchFinger finger, RaycastHit2D hit){
		
		base.onTouchOver(finger, hit);

		// Further touches are ignored while a finger holds the stick.
		if( this._fingerId < 0 ){
			
			this._fingerId = finger.fingerId;

			this.origin = finger.worldStartPosition;

			// The cast drops z, so both renderers sit at local z 0.
			this.joyFinger.transform.localPosition = (Vector2)this.origin;

			this.joyBase.transform.localPosition = (Vector2)this.origin;

			this.joyBase.enabled = 
				this.joyFinger.enabled = this.useJoyVisualisation;
				

		}

	}

	protected override void onRelease( InputTouchFinger finger ){

		base.onRelease( finger );

		if( this._fingerId < 0 ){ return; }
		// Releases of any other finger leave the stick untouched.
		if( this._fingerId != finger.fingerId ){ return; }

		this._fingerId = -1;

		this.joystickVector.x = this.joystickVector.y = 0f;
		
		this.clearFeedback();

		if( this.onFingerRelease != null ){
			
			this.onFingerRelease();

		}

	}
	#endregion


	#region yield
	void Update(){


		if( this._fingerId < 0 ){
			return;
		}

		this.updateActiveFinger();

	}

	#endregion


	#region feats
	protected void clearFeedback(){

		this.joyBase.enabled = 
		this.joyFinger.enabled = false;

	}


	void updateActiveFinger(){

		// A null finger is logged and the stick is left as it is.
		InputTouchFinger fng = this._input.getFingerById( this._fingerId, true );

		if( fng == null ){
			Debug.LogError("no finger at id "+this._fingerId+" ?");
			return;

		}

		Vector3 diff = fng.worldPosition - this.origin;

		if( diff.magnitude > this.joyMagn ){

			// The origin is pulled along behind the finger: with origin (0,0), joyMagn 2 and the
			// finger at (5,0), the origin becomes (3,0) and the stick (2,0).
			this.origin = fng.worldPosition - (Vector3)Vector2.ClampMagnitude( diff, this.joyMagn );

		}

		// The stick is the diff clamped to joyMagn, the stick's maximum length.
		this.joystickVector = Vector2.ClampMagnitude( diff, this.joyMagn );


		this.joyBase.transform.localPosition = (Vector2)this.origin;
		this.joyFinger.transform.localPosition = (Vector2)fng.worldPosition;

	}

	public Vector2 getStick(){

		return this.joystickVector;

	}

	#endregion



	#region debug

	void OnDrawGizmos(){

		if( !Application.isPlaying ){
			return;
		}
		InputTouchFinger fng = this._input.getFingerById( this._fingerId, true );

		if( fng == null ){
			return;
		}

		Gizmos.DrawLine( this.origin, fng.worldPosition );

		Gizmos.color = Color.yellow;

		Gizmos.DrawSphere( this.origin, .1f );

		Gizmos.color = new Color( 0, 1, 0);

		// The stick is drawn at its raw vector, relative to the world origin, not to the joystick
		// origin.
		Gizmos.DrawSphere( this.joystickVector, .1f );

		Gizmos.color = new Color( 0, 1, 1 );

		Gizmos.DrawLine( this.origin, this.origin + this.joystickVector );

	}
	#endregion
}
