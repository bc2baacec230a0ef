/*
 * Switches every UI Text in targets on in play and off in reverse; with an empty array both calls
 * do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

 

public class ActionShowHideUiText : ActionDoer {
    public Text[] targets;
	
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
