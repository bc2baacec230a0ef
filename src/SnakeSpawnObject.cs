/*
 * Runs a spawn intro for an arena object and keeps it uncollectable until the intro ends.
 * spawnProcess loads the skin, keeps the spawn position, starts the optional Timer and calls
 * setupScaling. setupScaling sets a two-second countdown, hides the counter label and freezes the
 * timer. While the countdown runs, updateArenaLive drives updateScaling, which shrinks the symbol
 * from a random offset onto the centre and fades it in. doneSpawning then restores full alpha, the
 * label and the timer, and kill hands the kept position back to ArenaSnakeManager.
 */
using UnityEngine;

public class SnakeSpawnObject : ArenaSnakeObject {

	public bool use_particle_on_collect = false; 

	protected Transform trSymbol;

	protected float spawningTimer = 0;
	protected float spawningTimerTarget = 2;

	protected Vector2 spawningDestination;

	#region setup

	protected Timer timer;
	protected Vector2 originalFreePosition;
	protected SOUiSkin skin;

	protected ArenaScoring _scoring;


	protected override void build(){
		base.build();

		this.timer = this.GetComponent<Timer>();

		if( this.timer != null ){

			this.timer.timeout += this.timeout;

		}

		// The first child of the visible module is the symbol that the intro scales and moves.
		this.trSymbol = this._modVisible.transform.GetChild(0);
	}

	protected override void fetchData(){
		base.fetchData();

		if( this._scoring == null ){ this._scoring = FindObjectOfType<ArenaScoring>(); }
	}

	public override void restart(){
		base.restart();
		this.kill();
	}

	protected override void spawnProcess(Vector3 position){
		
		this.setupSkin();

		// Kept so kill can return this space to ArenaSnakeManager.
		this.originalFreePosition = position;

		if(this.timer != null){
			this.timer.startTimer();
		}

		this.setupScaling();

		this.setupBalance( ChallengeManager.get().current );

	}

	protected virtual void setupSkin(){
		
		this.skin = ScreenSkins.getSkin();

	}

	#endregion


	#region yield updates
	protected override void updateArenaLive(float timeStamp){
		
		base.updateArenaLive( timeStamp );

		if( this.isSpawning() ){
			this.updateScaling();
		}


	}

	public virtual bool debug_skip(){
		return Input.GetKeyUp(KeyCode.T);
	}

	#endregion

	#region controls

	protected void setupScaling(){

		this.spawningTimer = this.spawningTimerTarget;

		if( this._modLabelCounter !=null ){
			this._modLabelCounter.hide();
		}

		// The symbol starts at a random point up to 3 units from the centre.
		this.spawningDestination = Random.insideUnitCircle * 3;

		Vector3 janky = this.transform.position;
		this.transform.position = Vector3.down * 1000;

		this._modVisible.setAlpha(0);
		this._modVisible.show();

		this.transform.position = janky;

		if(this.timer != null){
			// The timer stays frozen until doneSpawning, so its countdown starts only after the
			// intro.
			this.timer.setFreeze(true);
		}

	}

	protected void updateScaling(){

		Vector3 targetScale = Vector3.one * getRadius() * 2;

		this.spawningTimer -= Time.deltaTime;
		// With target 2 and 1.5 left, InverseLerp gives 0.75 and progress 0.25. The scale is then
		// a quarter of the way from 4 to the diameter, and the alpha is about 0.09. At 0 or below,
		// progress clamps to 1.
		float progress = 1f - Mathf.InverseLerp(0, this.spawningTimerTarget, this.spawningTimer);

		this.trSymbol.localScale = Vector3.Lerp( Vector3.one * 4, targetScale, progress );
		this.trSymbol.localPosition = Vector3.Lerp( this.spawningDestination, Vector3.zero, progress );

		this._modVisible.setAlpha( Mathf.Lerp( 0, .35f, progress ) );

		if(!this.isSpawning()){
			this.doneSpawning();
		}

	}

	protected virtual void doneSpawning(){
		
		this._modVisible.setAlpha(1);

		if( this._modLabelCounter != null ){
			this._modLabelCounter.show();
		}

		if(this.timer != null){
			this.timer.setFreeze(false);
		}
	}

	public override void explode(){
		base.explode();

		if(this.use_particle_on_collect){
			ParticlePlayer.pplayer.play( this.transform.position, this._modVisible.getColor() );
		}
	}


	public override void kill(){
		base.kill();
		this._modVisible.setAlpha(0);

		// A zero vector marks that no space is held, so a second kill does not give the space back
		// again.
		if(this.originalFreePosition.sqrMagnitude != 0){
			
			ArenaSnakeManager.getInstance().giveBackSpace( this, this.originalFreePosition );
			
			this.originalFreePosition = Vector2.zero;

		}

	}

	public override bool isCollectable(){

		if(!base.isCollectable()){ return false; }

		return !this.isSpawning();

	}

	#endregion



	#region behaviours
	public virtual bool isSpawning(){
		return this.spawningTimer > 0;
	}


	protected void timeout(){

		// Timeouts that arrive while the object is inactive are dropped.
		if(!this.isActive()){ return; }

		this.timeoutProcess();

	}


	protected virtual void timeoutProcess(){}

	#endregion

}
