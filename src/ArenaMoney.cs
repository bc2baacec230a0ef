/*
 * Runs a pooled coin pickup. Spawning sets its counter to a random value within the challenge's
 * money value range. Its color comes from the common atlas of the scene's SnakeGameManager.
 * Contact means the head's nearest point lies closer than getRadius. Collecting plays the coin
 * sound and credits one unit through MoneyManager, whatever the counter shows.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArenaMoney : SnakeSpawnObject {
    public static List<ArenaMoney> sList = new List<ArenaMoney>();

    

    protected override void setupSkin()
    {
        base.setupSkin();

        var gameManagerRef = FindObjectOfType<SnakeGameManager>();
        
        // With no SnakeGameManager in the scene, the color is left unchanged.
        if(gameManagerRef!=null)
            _modVisible.changeColor(gameManagerRef.atlasCommon.money_color);
    }

    protected override void spawnProcess(Vector3 position) {
        base.spawnProcess(position);
        
        var sval = ChallengeManager.get().current.money.value_range;
        
        _modLabelCounter.setCount(Random.Range(sval.value.x,sval.value.y));
       
    }

    public override bool isCollidingWithAvatar() {
        

        var ppx = _snakeHead.getObjectPointNearestToTransform(transform);
        return overlapWithPoint(ppx);
    }

    public override bool overlapWithPoint(Vector2 pt) {
        var d = Vector3.Distance(pt,transform.position);
        return d < getRadius();
    }


    protected override void collect() {
        base.collect();
        SoundManager.call("COIN");
        // The amount is fixed at 1; the counter value set at spawn is not used here.
        MoneyManager.get().ingameCollect(1);
    }


    /// <summary>
    /// Returns the first inactive pooled coin, or instantiates one from the money resource.
    /// </summary>
    public static ArenaMoney get()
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


    public static ArenaMoney create()
    {
        var get = GameObject.Instantiate(Resources.Load("money")) as GameObject;
        var sc = get.GetComponent<ArenaMoney>();
        if (sc == null)
        {
            Debug.LogError("no script");
        }

        sc.name = "money-" + sList.Count;
        if (sList.IndexOf(sc) < 0)
        {
            sList.Add(sc);
        }

        return sc;
    }
}
