/*
 * Builds and maintains a snake as a head plus a chain of pooled SnakeBody parts. partsCount counts
 * the parts behind the head, and the displayed length is that count plus one. spawnSnake reads the
 * current challenge from ChallengeManager, sets the part cap and starting size, applies the
 * selected skin and launches the head. It must run before addBodyParts, which reads the stored
 * challenge. Growth attaches parts at the tail found by walking the chain from the head, shrinking
 * removes tails one by one with staggered death timers, reaching the challenge's win length ends
 * the arena, and partsCount below zero marks the snake dead.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Snake : ArenaObject
{
    public GameObject bodyPrefab;

    public SOUiGrid skins_param;
    public TextMesh bodies_count_label;
    public SnakeHead head;

    protected ChallengeManager cm;

    /// <summary>
    /// Every part this snake has taken from the pool, including parts since killed, so loops check
    /// isActive or the dying state.
    /// </summary>
    protected List<SnakeBody> bodies = new List<SnakeBody>();

    protected bool _invincible;
    /// <summary>
    /// Upper bound on partsCount for addBodyParts, set from the challenge or to 10.
    /// </summary>
    private int partsCountClampMax;
    public int partsCount;
    /// <summary>
    /// Highest partsCount reached since the last spawn.
    /// </summary>
    public int stats_parts_count_max;

    //-

    protected float popKillSpeedInterval = 0.20f;

    private RotationAlwaysStraight rotationStraight;

    //-

    protected override void build()
    {
        base.build();

        head = transform.GetComponentInChildren<SnakeHead>();

        // Calls the create method of ArenaBlock, ArenaFood and ArenaMoney five times each.
        for (int i = 0; i < 5; i++)
        {
            ArenaBlock.create();
            ArenaFood.create();
            ArenaMoney.create();
        }

        rotationStraight = transform.Find("head/symbol").GetComponent<RotationAlwaysStraight>();
    }

    public void respawn_continue()
    {
        var pos = (Vector2)(head.transform.position);
        // Blocks around the head are exploded before the snake respawns at the same spot.
        ArenaBlock.explodeBlocksAroundPoint(pos);
        
        spawnSnake(pos);
        Debug.Log("continueRespawn snake");
    }

    public void spawnSnake(Vector3? position = null)
    {
        cm = ChallengeManager.get();
        stats_parts_count_max = 0;

        if (cm.current != null)
        {
            this.partsCountClampMax = cm.current.snake_max_body_part;
            // Minus one because the head counts toward the challenge length: a start count of 4
            // gives 3 parts.
            this.snakeResize( cm.current.snake_start_body_count - 1);
        }
        else
        {
            // The integer Range excludes its upper bound, so the snake starts with 3 to 6 parts.
            int v = UnityEngine.Random.Range(3, 7);
            this.partsCountClampMax = 10;
            this.snakeResize(v);
        }

        var skin = (SOUiSkin)skins_param.items[ScreenSkins.getSkinIndex()];
        rotationStraight.enabled = skin.head_stay_straight;

        head.spawnSetup(this, null, position);
        head.showCounter();
        head.launch();
    }

    public void setupRandomDirection() { head.rotateStick(UnityEngine.Random.insideUnitCircle); }

    public bool isPositionOnSnake(Vector2 pos)
    {
        for (int i = 0; i < bodies.Count; i++)
        {
            if (!bodies[i].isActive()) continue;

            if (Vector2.Distance(bodies[i].transform.position, pos) < bodies[i].getRadius()) { return true; }
        }

        return false;
    }

    private void snakeResize(int len)
    {
        // Kills every part this snake has used, then rebuilds from zero with force so the size is
        // set whatever the previous count was.
        for (int i = 0; i < bodies.Count; i++) bodies[i].kill();

        this.partsCount = 0;

        addBodyParts(len, true, false);

        updateLengthLabel();
    }

    public void addBodyParts(int count, bool force, bool playSoundOnMove)
    {
        //check
        int final = this.partsCount + count;
        // Without force nothing is added once the cap is reached; with force the amount is still
        // clamped below.
        if (!force && this.partsCount >= this.partsCountClampMax)
        {
            return;
        }

        final = Mathf.Min(final, this.partsCountClampMax);

        // Example: 8 parts, cap 10, adding 5 gives final 13, clamped to 10, so 2 parts are added.
        // If partsCount already exceeds the cap, count comes out negative and the loop adds
        // nothing.
        count = final - this.partsCount;

        SnakeBody latest = null;
        for (int i = 0; i < count; i++)
        {
            latest = generateBody();
            latest.name = "snake-body-" + this.partsCount;

            SnakeBody tail = null;
            if (this.partsCount == 0)
            {
                tail = head;
            }
            else
            {
                // Each new part attaches behind the current tail, so getTail walks the whole chain
                // for every part added.
                tail = head.getTail(head);
            }

            if (tail == null) Debug.LogError(i + " nope");
            if (tail == latest) Debug.LogError(i + " noope | tail is " + tail.name + " VS current part is" + latest.name);

            latest.spawnSetup(this, tail);
            latest.launch();
            latest.dontPlaySoundOnMove = !playSoundOnMove;

            //sprite sorting setupSortingLayerSpriteSorting
            int soi = -this.partsCount;
            latest.transform.Find("symbol").GetComponent<SpriteRenderer>().sortingOrder = soi;

            this.partsCount++;
        }

        stats_parts_count_max = Mathf.Max(this.partsCount, stats_parts_count_max );

        this.updateLengthLabel();

        if ( cm.current != null )
        {
            // A win length of -1 turns the check off, and the comparison uses the length that
            // includes the head.
            if ( cm.current.win_snake_length > -1 && countUiLength() >= cm.current.win_snake_length )
            {
                var asma = (ArenaSnakeManager)(ArenaManager.@get());
                asma.event_end();
            }
        }
    }

    public void removeBodyParts(int countToRemove)
    {
        if ( isInvincible() )
        {
            int remain = countParts() - countToRemove;
            // While invincible, removal is trimmed to leave one part: with 5 parts and 8 to
            // remove, remain is -3, so countToRemove becomes 8 - 4 = 4.
            if ( remain < 1 ) countToRemove += remain - 1;
        }

        float tearSpeedFactor = 1f;
        // Larger losses shorten the per-part delay: over 70 parts divides it by 10, over 10 parts
        // by 2.
        if ( countToRemove > 70 ) tearSpeedFactor = 10;
        else if (countToRemove > 50 ) tearSpeedFactor = 5;
        else if (countToRemove > 30 ) tearSpeedFactor = 3;
        else if (countToRemove > 10 ) tearSpeedFactor = 2;

        // Only a removal that takes every part gets staggered delays; partial removals pass 0,
        // which removeBody turns into a near-instant delay.
        bool full_remove = countToRemove >= this.partsCount;

        for (int i = 0; i < countToRemove; i++)
        {
            if ( this.partsCount > 0)
            {
                SnakeBody tail = head.getTail(head);
                // When the head is its own tail, the iteration is skipped without decrementing
                // partsCount.
                if ( tail == head) continue;

                    // Example: with an interval of 0.2 and i = 2 the delay is 0.6 s, and with 40
                    // parts removed (factor 3) it becomes 0.2 s.
                    float speed = popKillSpeedInterval + (i * popKillSpeedInterval);
                    speed /= tearSpeedFactor;
                    if (!full_remove) speed = 0;
                    
                    tail.removeBody(speed);
            }

            // Once partsCount is already 0, each further iteration still decrements it, taking the
            // count below zero.
            this.partsCount--;
        }

        this.updateLengthLabel();
    }

    protected void updateLengthLabel()
    {
        if (this.isDead() )
        {
            // A dead snake shows 0 rather than partsCount + 1.
            bodies_count_label.text = "0";
            return;
        }

        bodies_count_label.text = (this.countUiLength()).ToString();
    }

    public void killParts()
    {
        // The five extra iterations drive partsCount below zero: with 3 parts, three tails are
        // removed and the count ends at -5, so isDead returns true.
        removeBodyParts(this.partsCount + 5);
    }

    public List<SnakeBody> getParts()
    {
        return this.bodies;
    }

    public SOUiSkin getSkin()
    {
        int si = ScreenSkins.getSkinIndex();
        return (SOUiSkin)skins_param.items[si];
    }

    public int countUiLength() { return this.partsCount + 1; }
    public int countParts() { return this.partsCount ; }

    public bool isDead()
    {
        return this.partsCount < 0;
    }

    protected SnakeBody generateBody()
    {
        var body = SnakeBody.get();
        // The pool can hand back a body this snake used before, so it is only added to the list
        // once.
        if (bodies.IndexOf(body) < 0)
        {
            bodies.Add(body);
        }

        return body;
    }

    /// <summary>
    /// True while any part is still counting down its removal timer.
    /// </summary>
    public bool isBusyKilling()
    {
        for (int i = 0; i < bodies.Count; i++)
            if (bodies[i].isAnimatingDeath()) { return true; }

        return false;
    }

    //--

    public bool isInvincible()
    {
        return this._invincible;
    }

}
