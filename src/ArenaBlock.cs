/*
 * Runs a pooled obstacle block whose counter is its cost in snake length. Spawning seeds the
 * counter from the challenge's block value range, and each timer timeout raises it by one up to
 * its max. On contact with the head the round is lost if the challenge makes block collisions
 * fatal. Otherwise an eatable block scores its value and removes that many body parts, and any
 * other block removes the whole body. Its color shows whether the snake is long enough to eat it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ArenaBlock : SnakeSpawnObject
{
	private ArenaSnakeManager m_arena;

	/// <summary>
	/// Pool shared by all blocks; get reuses inactive entries, and entries are never removed here.
	/// </summary>
	public static List<ArenaBlock> sList = new List<ArenaBlock>();



	protected override void fetchData()
	{
		base.fetchData();
		m_arena = (ArenaSnakeManager)ArenaManager.get();
	}

	/// <summary>
	/// Counts down from 0.1 s after a timeout bump; while it is positive, a hit pays one less than
	/// the shown counter.
	/// </summary>
	private float realValueAppliedTimer;


	protected override void spawnProcess(Vector3 position) {
		base.spawnProcess(position);

		// Half the x scale, used as half the side of a square hitbox.
		halfRadius = _tr.localScale.x*0.5f;
		DataSnakeGameBalance challenge = ChallengeManager.get().current;


		DataRange mrange = challenge.bloc.value_range;
		_modLabelCounter.countClampLimit = mrange.value;
		_modLabelCounter.countRandomRange = mrange.value;
		_modLabelCounter.setMin();
		
		updateEatableColor();
	}

	protected override void setupBalance(DataSnakeGameBalance balance)
	{
		if (balance.bloc != null)
		{
			timer.setupBalancing(balance.bloc.timer_value);
			
		}
	}
	protected override void setupSkin()
	{
		base.setupSkin();

		updateEatableColor();
	}
	protected override void doneSpawning()
	{
		base.doneSpawning();
		if (_challenge.current.lose_collision_bloc)
		{
			_modLabelCounter.hide();	
		}
		
		else
		{
			_modLabelCounter.show();
				
		}
	}

	public override bool isCollidingWithAvatar()
	{
		return overlapWithPoint(_snakeHead.getObjectPointNearestToTransform(transform));
	}

	float halfRadius = 0;
	public override bool overlapWithPoint(Vector2 pt)
	{
		Vector2 pos = _tr.position;
		if (pt.x > pos.x- halfRadius && pt.x < pos.x+halfRadius)
		{
			if (pt.y > pos.y- halfRadius && pt.y < pos.y+halfRadius)
			{
				return true;
			}
		}
		return false;
	}

	public override bool debug_skip()
	{
		return Input.GetKeyUp(KeyCode.B);
	}

	protected override void collect() {
		base.collect();
        if (ChallengeManager.get().current.lose_collision_bloc)
        {
	        ArenaSnakeManager.getInstance().lose_event("collision_bloc");
        }
        else{
		if (isEatable())
		{
			var value = _modLabelCounter.getIntCount();
			// Example: the counter went from 5 to 6 at a timeout and the hit lands 0.05 s later,
			// so value becomes Mathf.Max(1, 5) = 5.
			if (realValueAppliedTimer>0)
			{
				value = Mathf.Max(1,value-1);
			}

			m_arena.event_score(value);
			_snake.removeBodyParts(value);
			SoundManager.call("BLOCK");
		}
		else
		{
			// Not eatable means the snake is no longer than the counter, so its whole current
			// length is removed.
			_snake.removeBodyParts(_snake.countUiLength());
		}
		if (_snake.isDead())
		{
			ArenaSnakeManager.getInstance().lose_event("body_length");
        }}
	}

	public bool isEatable()
	{
		if (isSpawning())
		{
			return false;
		}
		if (_challenge!=null && _challenge.current.lose_collision_bloc)
		{
			return false;
		}
		// The test is strictly longer: a length of 5 against a counter of 5 is not eatable.
		return _snake.countUiLength() > _modLabelCounter.getIntCount();
	}

	protected override void updateArenaLive(float timeStamp) {
		base.updateArenaLive(timeStamp);
		if (realValueAppliedTimer > 0)
		{
			realValueAppliedTimer -= Time.deltaTime;
		}
		if (!isCollectable())
			return;
        
        
		updateEatableColor();
	}

	protected void updateEatableColor() {
		if(_modVisible==null)
			Debug.LogError("no mod visible ??");
		if(skin==null)
			Debug.LogError("no skin ???");

		
		if (isSpawning())
		{
			_modVisible.changeColor(skin.logicsAtlas.block_eatable);

			return;
		}
		
		if (isEatable())
		{
			_modVisible.changeColor(skin.logicsAtlas.block_eatable);
		}
		else
		{
			_modVisible.changeColor(skin.logicsAtlas.block_danger);
		}
	}

	protected override void timeoutProcess() {
		base.timeoutProcess();
		var isAtMax = _modLabelCounter.isAtMax();
		if (isAtMax)
			return;
		_modLabelCounter.addToCount(1);	
		realValueAppliedTimer = 0.1f;
	}

	public static void explodeBlocksAroundPoint(Vector2 pos)
	{
		for (int i = 0; i < sList.Count; i++)
		{
			
			if (sList[i].isActive())
			{
				var d = Vector2.Distance(sList[i].transform.position, pos);
				// Blocks strictly closer than 4 world units to pos explode; inactive ones are
				// skipped.
				if (d < 4)
				{
					sList[i].explode();	
				}
			}

		}
	}
	/// <summary>
	/// Returns the first inactive pooled block, or instantiates a new one when all are in play.
	/// </summary>
	public static ArenaBlock get()
	{
		for (int i = 0; i < sList.Count; i++)
		{
			if (!sList[i].isActive())
			{
				return sList[i];
			}
		}

		return create();
	}

	/// <summary>
	/// Counts the pool entries in play.
	/// </summary>
	public static int countActive()
	{
		int count = 0;
		for (int i = 0; i < sList.Count; i++)
		{
			if (sList[i].isActive())
			{
				count++;
			}
		}

		return count;
	}

	public static ArenaBlock create()
	{
		var get = GameObject.Instantiate(Resources.Load("block")) as GameObject;
		var sc = get.GetComponent<ArenaBlock>();
		if (sc == null)
		{
			Debug.LogError("no script");
		}

		// The name uses the pool size before the add, so the first block is block-0.
		sc.name = "block-" + sList.Count;
		if (sList.IndexOf(sc) < 0)
		{
			sList.Add(sc);
		}

		return sc;
	}
}
