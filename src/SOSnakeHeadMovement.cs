/*
 * Speed and rotation settings for the snake head, referenced by DataSnakeGameBalance.head_params.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new SOSnakeHeadMovement", order=100)]
public class SOSnakeHeadMovement : ScriptableObject {
	public float snakeSpeed = 4.0f;
	public float snakeRotationSpeed = 0.15f;
}
