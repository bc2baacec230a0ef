/*
 * Models each snake part as one link in a doubly linked chain: a part knows its parent toward the
 * head and its child toward the tail, and several operations recurse down the child links. Parts
 * come from a static pool, where get hands back the first part with no links, no pending death and
 * no visible sprite, or instantiates a new one from the "body" resource. Removal happens in two
 * steps: removeBody detaches the part at once and starts a timer, and updateKillAnimation later
 * plays particles at the recorded position and calls kill. A short grace period after spawning
 * keeps new parts from colliding.
 */
using UnityEngine;
using System.Collections.Generic;

public class SnakeBody : ArenaSnakeObject
{
    protected SnakeBody _child;
    protected SnakeBody _parent;
    protected Snake _owner;

    /// <summary>
    /// Seconds left during which canCollide returns false, reset to 0.5 on each spawn.
    /// </summary>
    protected float noCollisionTime;
    protected bool isDirectChildOfHead;
    /// <summary>
    /// Countdown to the delayed kill; any value above zero means the part is dying.
    /// </summary>
    protected float animTimerKill;
    /// <summary>
    /// Position captured when removal starts and used later for the particles.
    /// </summary>
    protected Vector2 deathPosition;

    /// <summary>
    /// Static pool of every part instantiated, shared across all snakes.
    /// </summary>
    public static List<SnakeBody> allBodies = new List<SnakeBody>();
    public bool dontPlaySoundOnMove = false;

    //-

    public virtual SnakeBody spawnSetup(Snake snake, SnakeBody parent, Vector3? spawnPosition = null)
    {
        _owner = snake;
        _parent = parent;
        // _snakeHead comes from the base class, and the part directly behind the head never
        // collides.
        isDirectChildOfHead = (_parent == _snakeHead);

        this.transform.SetParent(_owner.transform);
        if (parent != null)
        {
            // A part passed as its own parent is only logged and left unlinked.
            if (parent == this)
            {
                Debug.LogError("trying to assing to parent (" + parent.name + ") to himself (" + this.name + ") ?");
            }
            else
            {
                parent._child = this;
                // New parts start at the head's position, not at the tail's.
                transform.position = _snakeHead.transform.position;
            }
        }
        else
        {
            transform.localPosition = Vector3.zero;
        }

        this.setActive( false );

        this.setupSkin();

        animTimerKill = 0;
        noCollisionTime = 0.5f;

        return this;
    }

    public virtual void overridePositionSpawn(Vector2 position, Quaternion rot)
    {
        this.transform.position = position;
        this.transform.rotation = rot;
    }

    protected void setupSkin()
    {
        var skin = _owner.getSkin();

        // The head gets the head sprite and every other part gets the body sprite; both take the
        // snake tint.
        _modVisible.setSprite( (this.transform == _snakeHead.transform) ? skin.head : skin.bodyPart );
        _modVisible.changeColor(skin.tint_snake);
        _modVisible.show();
    }

    public override void launch() {
        base.launch();

        // Launching a part also launches the rest of the chain behind it.
        if (_child != null) _child.launch();
    }

    protected override void updateArenaLive(float timeStamp)
    {
        base.updateArenaLive(timeStamp);

        // The grace timer only counts down during live arena updates, while the kill countdown
        // also runs at arena end.
        if (noCollisionTime > 0) noCollisionTime -= Time.deltaTime;
        updateKillAnimation();
    }

    protected override void updateArenaEnd()
    {
        base.updateArenaEnd();
        updateKillAnimation();
    }

    protected void updateKillAnimation()
    {
        if (animTimerKill > 0)
        {
            animTimerKill -= Time.deltaTime;
            // Example: removeBody(0.6) fires the particles and the kill about 0.6 s later.
            if (animTimerKill <= 0)
            {
                var skin = _owner.getSkin();

                ParticlePlayer.pplayer.play(this.deathPosition, skin.tint_particles);
                this.kill();
            }
        }
    }

    //-

    public void setupMove(int idx)
    { 
        transform.position = _snakeHead.getPositionByPartIndex(idx);

        // Each child gets the next index, so a call on the first part lays out the whole chain.
        if (_child != null) _child.setupMove(idx + 1);
    }

    public void setupMove(SnakePartPosition position)
    {
        position.apply(transform);
    }

    //--

    public void update_gigle( float progress )
    {
        Transform symbol = _modVisible.getSymbol();

        // The child receives this part's x before it is overwritten, so an offset moves one link
        // further down the chain with each call.
        if ( _child != null) { _child.update_gigle(symbol.localPosition.x); }

        Vector3 pos = symbol.localPosition;
        pos.x = progress;
        symbol.localPosition = pos;
    }

    //-

    public bool canCollide()
    {
        if (noCollisionTime > 0) return false;
        if (isDirectChildOfHead) return false;
        if (isAnimatingDeath()) return false;
        if (!isActive()) return false;

        return true;
    }

    public bool isMovingTooFar(SnakeBody other)
    {
        // True when the centres are closer than 80% of this part's x scale: at scale 1, parts 0.7
        // apart return true and parts 0.85 apart return false.
        if (Vector2.Distance(this.transform.position, other.transform.position) < this.transform.localScale.x * 0.8f)
        {
            return true;
        }

        return false;
    }

    public bool isColliding(SnakeBody other)
    {
        // The same distance test, against the full x scale.
        if (Vector2.Distance(this.transform.position, other.transform.position) < this.transform.localScale.x)
        {
            return true;
        }

        return false;
    }

    public virtual void removeBody(float time)
    {
        if (time == 0) {
            
            // A zero timer would never trigger updateKillAnimation and the part would never be
            // killed, so it becomes 0.01 s.
            time = 0.01f;
        }

        deathPosition = this.transform.position;
        animTimerKill = time;

        if (_parent != null)
        {
            // Detaching right away lets getTail find the new tail while this part is still
            // animating.
            _parent._child = null;
            this.name += "*";
        }

        this._child = null;
        this._parent = null;
    }

    public SnakeBody getTail(SnakeBody parent)
    {
        SnakeBody tail = this;
        if (this._child != null)
        {
            // Follows child links until a part has none, so a lone part is its own tail.
            tail = this._child.getTail(this);
        }

        return tail;
    }

    public string getChainInfo()
    {
        if (this._child != null)
        {
            return "\n  " + this.name + " > " + _child.getChainInfo();
        }

        return "\n  " + this.name + " (tail)";
    }

    public override void kill()
    {
        base.kill();
        this.name += "x";

        // Clears the links in both directions so the part can pass the recycling check.
        if (_parent != null) {
            _parent._child = null;
            _parent = null;
        }
        this._child = null;

        this.animTimerKill = 0;
    }

    public bool isAnimatingDeath()
    {
        return this.animTimerKill > 0;
    }

    public Snake getSnakeOwner()
    {
        return this._owner;
    }

    public bool isAvailableForRecycling()
    {
        if (this._parent != null) return false;
        if (this._child != null) return false;
        if (isAnimatingDeath()) return false;
        // A part whose sprite is still visible counts as in use.
        if (this._modVisible.isVisible()) return false;

        return true;
    }

    //-

    public static SnakeBody get()
    {
        // Linear scan where the first free part wins, so pool order decides which part is reused.
        for (int i = 0; i < allBodies.Count; i++)
            if (allBodies[i].isAvailableForRecycling()) { return allBodies[i]; }

        return create();
    }

    protected static SnakeBody create()
    {
        var go = (GameObject)GameObject.Instantiate(Resources.Load("body"));

        var body = go.GetComponent<SnakeBody>();

        if (body == null)
        {
            Debug.LogError("no body script");
        }

        allBodies.Add(body);
        // Names run from body-1 upward and follow the pool size.
        body.name = "body-" +allBodies.Count;

        return body;
    }

    /// <summary>
    /// Applies to every pooled part, whether in use or not.
    /// </summary>
    public static void setupPartsSprite(Sprite spr, Color tint)
    {
        for (int i = 0; i < allBodies.Count; i++)
        {
            allBodies[i]._modVisible.setSprite( spr );
            allBodies[i]._modVisible.changeColor( tint );
        }
    }
}
