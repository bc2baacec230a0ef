/*
 * Runs a pooled food pickup whose counter is how many body parts it grants. Spawning draws a
 * random counter value, using the challenge's food value range when one is present. Each timer
 * timeout lowers the counter by one and kills the food once it is empty. Contact is a circle test:
 * the head's nearest point must lie closer than getRadius.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArenaFood : SnakeSpawnObject
{
	public DataRange maxrange;
	public static List<ArenaFood> sList = new List<ArenaFood>();

	public override void restart()
	{
		base.restart();
		// Default range; spawnProcess keeps it when the challenge defines no food value range.
		_modLabelCounter.countRandomRange = maxrange.value;

	}
	protected override void setupSkin()
	{
		base.setupSkin();
		
		_modVisible.changeColor(skin.tint_particles);
	}
	protected override void setupBalance(DataSnakeGameBalance balance)
	{
		base.setupBalance(balance);
		
		if (balance.food != null)
		{
			timer.setupBalancing(balance.food.timer_value);
			
		}
	}

	public override bool isCollidingWithAvatar()
	{
		return overlapWithPoint(_snakeHead.getObjectPointNearestToTransform(transform));
	}

	public override bool overlapWithPoint(Vector2 pt)
	{
		var d = Vector3.Distance(pt, transform.position);
		return d < getRadius();
	}

	protected override void spawnProcess(Vector3 position) {
		base.spawnProcess(position);
		var balance = ChallengeManager.get().current;
		
		DataRange mrange = null;

		if (balance.food != null)
		{
			mrange = balance.food.value_range;	
		}

		if (mrange != null)
		{
			_modLabelCounter.countRandomRange = mrange.value;
		}
		
		_modLabelCounter.assignRandomValueByLimits();
	}

	protected override void collect() {
		base.collect();
		// A fractional counter is floored, so a counter of 2.7 grants 2 parts.
		_snake.addBodyParts(Mathf.FloorToInt(_modLabelCounter.getCount()),false,true);
		SoundManager.call("FOOD");
	}

	protected override void timeoutProcess() {
		base.timeoutProcess();
		_modLabelCounter.addToCount(-1);
		if (_modLabelCounter.isEmpty())
		{
			kill();
		}
	}

	public static ArenaFood get()
	{
		// Returns the first inactive pooled food, or instantiates one from the food resource when
		// all are active.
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

	public static ArenaFood create()
	{
		var get = GameObject.Instantiate(Resources.Load("food")) as GameObject;
		var sc = get.GetComponent<ArenaFood>();
		if (sc == null)
		{
			Debug.LogError("no script");
		}

		// Named from the pool size before the add, so food-0 comes first.
		sc.name = "food-" + sList.Count;
		if (sList.IndexOf(sc) < 0)
		{
			sList.Add(sc);
		}

		return sc;
	}
}
