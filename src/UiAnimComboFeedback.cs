/*
 * Shows a combo text that rises and fades in above the snake head. call sets the text and plays
 * the animation. animStart places it at the head's screen point plus verticalOffset, and
 * animUpdate moves it up by verticalDistance as progress runs. animEnd then sets full alpha and
 * disables the owner canvas if there is one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiAnimComboFeedback : UiAnimation {

	private SnakeHead head;
	private Vector2 originPosition; // temp move to screen space
	private Vector2 targetPosition; // temp move to screen space



	private Text label;


	public float verticalOffset = 50;
	public float verticalDistance = 100;


	protected override void fetchData(){
		base.fetchData();

		this.head = FindObjectOfType<SnakeHead>();

		this.label = this.GetComponent<Text>();

	}


	public void call( string newLabel ){

		this.label.text = newLabel;

		this.play();
	}



	protected override void animStart(){
		
		base.animStart();

		this.setAlpha( 0 );
		
		// With the defaults and the head at screen (400,300), the text starts at (400,350) and
		// ends at (400,450).
		this.originPosition = Camera.main.WorldToScreenPoint( this.head.transform.position );
		this.originPosition.y += this.verticalOffset;

		this.owner.transform.position = this.originPosition;
		this.targetPosition = originPosition;
		this.targetPosition.y += this.verticalDistance;

	}


	protected override void animUpdate(){
		
		base.animUpdate();

		this.owner.transform.position = Vector2.Lerp( originPosition, targetPosition, this.getProgress() );
		this.setAlpha( Mathf.Lerp( 0, 1, this.getProgress() ) );

	}


	protected override void animEnd(){

		base.animEnd();

		this.setAlpha( 1 );

		if( this.ownerCanvas != null ){
			this.ownerCanvas.enabled = false;
		}
	}


	protected void setAlpha( float alpha ){
		Color lc = this.label.color;
		lc.a = alpha;

		this.label.color = lc;
	}



}
