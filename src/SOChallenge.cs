/*
 * Grid item for the challenge list, adding display text and the balance asset that the challenge's
 * round uses.
 */
using UnityEngine;

[CreateAssetMenu(menuName ="data/new SoChallenge", order=100)]
public class SOChallenge : SOUiGridItem {
	public DataSnakeGameBalance balancing;
	
	[Header("Challenge details")]
	public string challengeDisplayName = string.Empty;
	public string challengeDescription = string.Empty;
	
}
