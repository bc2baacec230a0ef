/*
 * Holds the balancing in use: current points at either the normal balancing or the selected
 * challenge's, and call() picks one from the stored selection index, logs the start and restarts
 * the arena. isCurrentBalancingChallenge compares current with normal by reference, so a challenge
 * whose balancing is the same object as normal counts as no challenge.
 */
using UnityEngine;

public class ChallengeManager : EngineObject {

	public SOUiGrid challenges_params;

	public SOSnakeHeadMovement default_snake_balance;//used on buildup,as reference to setup balance this can be a resources load

	public DataSnakeGameBalance normal;
	public DataSnakeGameBalance current;

	protected static ChallengeManager _manager;

	public void call() {
		int idx = ScreenChallenges.getSelectedIndex();
		// A negative index means no challenge is selected, and only this path counts a round
		// attempt.
		if(idx >= 0) {
			//load challenge stuffs
			SOChallenge c = challenges_params.items[idx] as SOChallenge;
			setupChallengeBalance(c.balancing);
			DataTrackingBridge.log_challengeStart(c.name);
		}else {
			StatsManager.roundStart_incAttempt();
			DataTrackingBridge.log_roundStart();
			setupChallengeBalance(normal);
		}

		ArenaManager.get().restart_normal();
	}

	public void event_challengeEnd(bool won) {
		if(won) ScreenChallenges.get().setCurrentChallengeAsCompleted();

		int idx = ScreenChallenges.getSelectedIndex();
		SOChallenge c = challenges_params.items[idx] as SOChallenge;

		StatsManager.challengeEnd(c.name, won);

		int statIndex = StatsManager.getStatChallengeIndex(c.name);
		DataTrackingBridge.log_challengeEnd(c.name, won ? 1 : 0, StatsManager.challengesSuccessCount[statIndex].get(), StatsManager.challengesTryCountSinceLastSuccess[statIndex].get());
	}

	public void setupChallengeBalance(DataSnakeGameBalance balance) {
		current = balance;

		if(balance != null) Debug.Log("Challenge selected : <b>" + balance + "</b>");
	}

	public static bool isCurrentBalancingChallenge() {
		return get().current != get().normal;
	}

	public static ChallengeManager get() {
		if(_manager == null) _manager = FindObjectOfType(typeof(ChallengeManager)) as ChallengeManager;
		return _manager;
	}
	
}
