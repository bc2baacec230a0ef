/*
 * Returns the configured scene names except those containing "guides", added to the scene list the
 * base feeder keeps.
 */
using System;
using UnityEngine;

public class SnakeEngineLoaderFeeder : EngineLoaderFeeder
{
    public string[] scenes;

    public override string[] feed()
    {
        base.feed();

        if (scenes == null) { Debug.LogError("no scenes ??"); }

        for (int i = 0; i < scenes.Length; i++)
        {
            if ( !scenes[i].Contains("guides") )
            {
                scene_names.Add(scenes[i]);
            }
        }

        return scene_names.ToArray();
    }
}
