/*
 * Gives actions a base whose play and reverse do nothing; the renderer variant switches every
 * Renderer in targets on in play and off in reverse.
 */
using UnityEngine;
 
public class ActionDoer:MonoBehaviour
{
    public virtual void play ()
    {
    }
    public virtual void reverse()
    {
    }
}
 


public class ActionShowHideRender : ActionDoer {
    public Renderer[] targets;
	
	override public void play () {
		base.play();
        for (var i = 0; i < targets.Length; i++)
        {
            targets[i].enabled = true;
        }
	}

	override public void  reverse () {
		base.reverse ();
        for (var i = 0; i < targets.Length; i++)
        {
            targets[i].enabled = false;
        }
	}
}
