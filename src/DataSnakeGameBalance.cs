/*
 * Balancing asset for one snake round, made from the editor asset menu. It groups round and
 * multiplier timers, head movement, spawn settings for blocks, food and money, and display and
 * scoring switches. It also holds the starting and maximum body counts and the win and lose
 * conditions. SOChallenge holds one of these per challenge, and ChallengeManager receives a
 * balance through setupChallengeBalance.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new SnakeGameBalance", order = 100)]
public class DataSnakeGameBalance : DataGameBalance {
	public DataTimer round_timer;
	public DataTimer mul_scoring_timer;
	public bool lose_timer_timeout;

	[Header("snake")]
	public SOSnakeHeadMovement head_params;

	[Header("arena objects")]
	public SOArenaSpawnParam bloc;
	public SOArenaSpawnParam food;
	public SOArenaSpawnParam money;
	

	[Header("time")]
	public bool use_display_timer = true;
	public bool timer_timeout_is_round_end = true;

	[Header("scoring")]
	public bool use_score = true;
	public bool use_scoring_mul = true;


	[Header("game setup")]
	public int snake_start_body_count = 3;
	public int snake_max_body_part = 100;

	[Header("win")]
	public int win_snake_length = -1;//snake length reached
	public int win_mul_qty = -1;	//x multiplier cumuled
	public Vector2 win_eat_bloc_value = new Vector2(-1,-1);	//amount of point/money cumulated
	public Vector2 win_eat_foods_value = new Vector2(-1,-1);	//amount of point/money cumulated



	[Header("lose")]
	public bool lose_collision_bloc = true;
	
	public bool lose_eat_itself = true;
}
