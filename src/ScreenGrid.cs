using UnityEngine;

//Ui screen that bare some selection abilities
public abstract class ScreenGrid : ScreenObject {

	public SOUiGrid selector;
	public UiGrid grid;

	public const string label_selection = "_selection";
	protected string label_prefix = "temp";

	protected override void build() {
		base.build();

		//explicit showing of menu screen in unlock scene
		if(EngineLoader.isSceneOfName("da_ui_")) {
			Debug.LogWarning("debug da launch");
			show();
		}
	}

	public override void show() {
		base.show();

		grid.screen_open();
	}

	public override void updateEngine() {
		base.updateEngine();

		if(Input.GetKeyUp(KeyCode.Delete)) resetData();
	}

	[ContextMenu("reset data")]
	//autmaticlly called by some app code
	public virtual void resetData() {
		Selected = 0;
		grid.screen_open();
	}

	protected virtual int solvePress(Transform tr) {
		int idx = extractAbsIdFromItem(tr);//from world
		solveSelection(idx);
		return 0;
	}

	protected virtual void solveSelection(int idx) {
		//set raw pref
		//whatever the mode is, we need a selection memory
		int previousIdx = Selected;
		Selected = idx;

		//raise event
		event_selection(previousIdx, Selected);
	}

	protected virtual void event_selection(int previousIdx, int selectIdx) {
		//override
	}

	//------------------------------------------------------------------------------------------
	// 
	//------------------------------------------------------------------------------------------

	//what's difference with solvePress beyond naming ?
	public void pressed(Transform tr) {

		solvePress(tr);
	}

	public void setupAnimation(Transform trItem, int absIdx){
		Transform trAnim = trItem.Find("pivot/anim");
		
		Animator animator = trAnim.GetComponent<Animator>();
		if(animator == null) return;

		// Restarts the clip from its first frame; only the selected item plays, the others hold at
		// speed 0.
		animator.Play("play", 0, 0);//reset animation to start
		if(Selected == absIdx) animator.SetFloat("speed", 1);
		else animator.SetFloat("speed", 0);
	}

	//pref raw data as auto read/write ?

	//current index
	public int Selected {
		get { return PlayerPrefs.GetInt(label_prefix + label_selection, 0);}
		set {
			PlayerPrefs.SetInt(label_prefix + label_selection, value);
		}
	}

	protected int extractAbsIdFromItem(Transform item) {

		//theses are hard plugged to max 3 couples
		int idy = int.Parse(item.parent.name.Split('_')[1]);
		int idx = int.Parse(item.name.Split('_')[1]);
		// Row 1 item 2 gives 1*3+2 = 5.
		int absIdx = (idy*3)+idx;

		return absIdx;
	}

	//can't be idx = parent, as in elements, their childs index doesn't represent abs index
	protected Transform getCarry(int absIdx) {
		// The inverse of extractAbsIdFromItem: 5 gives row 1, item 2.
		int idy = absIdx/3;
		int idx = absIdx%3;

		return grid.transform.GetChild(idy).GetChild(idx);
	}

	//can't be used when setting up grid as item may not be active yet
	protected SOUiGridItem getItem(int idx) {
		return selector.items[idx];
	}

	//used for view style
	public abstract bool needThumb (int idx);

	//condition to display an sprite on huge display overlay
	public abstract Sprite getOverlaySprite(int idx);
}
