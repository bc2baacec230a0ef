/*
 * Shows ad debug status on a UI panel made of a title label, an info text under it and a progress
 * bar. build finds these as the "label" child and that label's first and second children, so the
 * hierarchy must match. The setup and colour methods return the instance so calls can chain, as
 * setupStartup does when it overrides the progress colour with orange.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiAdsDebugInfo : EngineObject {
	
	private Text label;
	private Text label_info;

	private Image bar;

	private RectTransform rect;

	private string labelOrigin = string.Empty;


	protected override void build(){
		
		base.build();

		this.rect = this.transform.GetComponent<RectTransform>();
		this.label = this.transform.Find("label").GetComponent<Text>();
		// Kept so setupStartup appends the count to the first text, giving "title (3)" rather than
		// stacking counts.
		this.labelOrigin = this.label.text;
		this.label_info = this.label.transform.GetChild(0).GetComponentInChildren<Text>();
		this.bar = this.label.transform.GetChild(1).GetComponentInChildren<Image>();

		this.setupProgressBar(0);

	}

	public void setupInit(Vector2 pos, string text){
		this.setupProgressBar(0);

		if( this.label_info != null ){
			this.label_info.text = text;
		}

		// Only x and y are taken from pos; the panel keeps its z.
		Vector3 p = this.rect.position;
		p.x = pos.x;
		p.y = pos.y;

		this.rect.position = p;
	}

	public UiAdsDebugInfo setupStartup(int countCall){
		if( this.label != null ){

			this.label.text = this.labelOrigin + " (" + countCall + ")";

		}
		this.setupEvent( "startup", 0.1f );
		this.setColorOrange();
		return this;
	}


	public UiAdsDebugInfo setupEvent( string eventInfo, float progress ){
		if( this.label_info != null ){

			this.label_info.text = eventInfo;

		}
		this.setupProgressBar(progress);

		return this;
	}

	public void setupProgressBar( float progress ){
		Vector2 s = this.bar.transform.localScale;
		// Progress 0.5 halves the bar's x scale and tints it halfway from red to green.
		s.x = progress;

		this.bar.transform.localScale = s;

		this.bar.color = Color.Lerp( Color.red, Color.green, progress );
	}

	public UiAdsDebugInfo setColorRed(){
		this.bar.color = Color.red;
		return this;
	}

	public UiAdsDebugInfo setColorGreen(){
		this.bar.color = Color.green;
		return this;
	}

	public UiAdsDebugInfo setColorOrange(){
		this.bar.color = new Color( 1f, 0.5f, 0 );
		return this;
	}

}
