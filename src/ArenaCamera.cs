/*
 * Colors the main camera background: the common atlas menu color for menus, and the current skin's
 * arena color on scene load and restart.
 */
using UnityEngine;

public class ArenaCamera : ArenaObject
{
    public DataAtlasCommon atlas;

    public override void onEngineSceneLoaded() {
        base.onEngineSceneLoaded();
        GameSpace.get().updateSize();
        setupForArena();
    }
    public void setupForMenu()
    {
        Camera.main.backgroundColor = atlas.cameraBackgroundColorMenu;
    }
    public void setupForArena()
    {
        var sk = ScreenSkins.getSkin();
        // Without a skin, the previous background color stays.
        if (sk != null)
        {
            Camera.main.backgroundColor = sk.logicsAtlas.arena_background_color;
        }
    }

    public override void restart()
    {
        base.restart();
        setupForArena();
    }
}
