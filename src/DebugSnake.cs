/*
 * Debug manager variant for the snake game that adds one public timer.
 */
using UnityEngine;

public class DebugSnake : DebugManager
{
    public Timer mul_timer;

    public DebugSnake() : base() { }
}
