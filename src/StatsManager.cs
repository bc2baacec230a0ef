/*
 * Keeps the game's persisted statistics as static StatInt and StatFloat objects, plus first-launch
 * and first-round flags in PlayerPrefs. create must run before the rest, since it builds every
 * stat and reads the first-launch flag. setupAfterLoading then zeroes the session round count. On
 * first launch it also resets the best score, the ads flag, mute and challenges, sets money to 5
 * and re-equips the default skin. Round routines count attempts and play time, and a new highscore
 * clears the since-highscore counters. Challenge stats form one pair per challenge item and are
 * found by the suffix of their key.
 */
using UnityEngine;

public class StatsManager {

	public const string label_first_launch = "stats_first_launch";
	public const string label_first_round = "stats_first_round";

	public static bool stat_first_launch = false; 

	// total game time spent since install
	public static StatFloat totalGameTimeSinceInstall;
	// game time since last highscore
	public static StatFloat totalGameTimeSinceLastHighScore;

	// total game rounds since install
	public static StatInt roundTotal;
	// total round count since last highscore
	public static StatInt roundTotalSinceLastHighScore;
	// total round count during current session
	public static StatInt roundTotalCurrent;

	// all time record
	public static StatInt bestScore;

	public static StatInt[] challengesSuccessCount;
	public static StatInt[] challengesTryCountSinceLastSuccess;

	#region setup
	public static void create(){

		StatsManager.generateStats();
		// An absent or 0 value means first launch; setupAfterLoading writes 1, so the next create
		// reads false.
		StatsManager.stat_first_launch = PlayerPrefs.GetInt( label_first_launch, 0 ) == 0;

	}

	public static void setupAfterLoading(){

		// Stored like the other stats but zeroed on every load, so it counts only this session's
		// rounds.
		StatsManager.roundTotalCurrent.set(0);

		if( StatsManager.stat_first_launch ){
			
			Debug.Log("<color=orange>((STATS))</color> | <b>first launch</b>");

			// set value, will fail twice just fine
			PlayerPrefs.SetInt(StatsManager.label_first_launch, 1);
			
			// stats is just tutorial round, whatever, 0
			PlayerPrefs.SetInt(StatsManager.label_first_round, 0);

			// re-inc ads
			IapBridge.no_ads = false;

			// inc
			SettingsManager.setMuted(false);

			// force 0
			StatsManager.bestScore.set(0);

			// save overall values
			PlayerPrefs.Save();

			// give 5 coins 
			MoneyManager.get().set(5);

			// ungriy challenges
			ScreenChallenges.get().act_challenge_reset();

			// re-equip default skin in shop
			ScreenSkins.get().skins_reset();
			
		}


	}
	#endregion


	#region fetch / generate
	protected static void generateStats(){
		
		StatsManager.totalGameTimeSinceInstall = new StatFloat("stats_total_game_time");
		StatsManager.totalGameTimeSinceLastHighScore = new StatFloat("stats_total_game_time_last_highscore");
		StatsManager.roundTotalSinceLastHighScore = new StatInt("stats_total_round_last_highscore");
		StatsManager.bestScore = new StatInt("stats_best_score");
		StatsManager.roundTotal = new StatInt("stats_attempt_total");
		StatsManager.roundTotalCurrent = new StatInt("stats_attempt_total_current");


		// generate stats for challenges

		ChallengeManager challengesManager = ChallengeManager.get();

		// challengeEnd and getStatChallengeIndex read these arrays, so they rely on a
		// ChallengeManager existing when create runs.
		if( challengesManager != null ){

			SOUiGridItem[] challenges = challengesManager.challenges_params.items;

			StatsManager.challengesSuccessCount = new StatInt[ challenges.Length ];
			StatsManager.challengesTryCountSinceLastSuccess = new StatInt[ challenges.Length ];

			for( int i = 0 ; i < challenges.Length ; i++ ){

				StatsManager.challengesSuccessCount[i]  = new StatInt( "stats_challenge_success_count_"+challenges[i].name  );
				// The tries key joins the name without an underscore, unlike the success key;
				// changing either key loses the stored counts.
				StatsManager.challengesTryCountSinceLastSuccess[i]  = new StatInt( "stats_challenge_tries_count_last_success" + challenges[i].name );

			}

		}



	}
	#endregion

	#region routines : rounds
	public static void roundStart_incAttempt(){

		StatsManager.roundTotal.add(1);
		StatsManager.roundTotalCurrent.add(1);
		StatsManager.roundTotalSinceLastHighScore.add(1);

	}
	public static void roundEnd_addTime( float roundTime ){

		StatsManager.totalGameTimeSinceInstall.add(roundTime);
		StatsManager.totalGameTimeSinceLastHighScore.add(roundTime);
	}

	public static void roundEnd_highscore( int newSore ){

		// Writes without comparing; the caller decides that the score beats the record.
		StatsManager.bestScore.set(newSore);
		StatsManager.totalGameTimeSinceLastHighScore.set( 0 );
		StatsManager.roundTotalSinceLastHighScore.set( 0 );

	}
	#endregion

	#region routines : challenges
	public static void challengeEnd( string challengeName, bool success ){

		int challengeIdx = StatsManager.getStatChallengeIndex(challengeName);

		if( challengeIdx >= 0 ){

			if( success ){

				StatsManager.challengesSuccessCount[challengeIdx].add(1);
				// A success adds one win and resets the try count; for example, three failures
				// then a success leave tries at 0.
				StatsManager.challengesTryCountSinceLastSuccess[challengeIdx].set(0);

			}else{

				StatsManager.challengesTryCountSinceLastSuccess[challengeIdx].add(1);

			}

		}


	}




	public static int getStatChallengeIndex(string challengeName){

		for( int i = 0; i < StatsManager.challengesSuccessCount.Length; i++ ){

			// The first key ending with the name wins, so a name that is the tail of an earlier
			// challenge's name matches that earlier one.
			if( StatsManager.challengesSuccessCount[i].ppref_label.EndsWith(challengeName) ){
				return i;
			}

		}

		Debug.LogError( "no challenge stats found with id " + challengeName);

		return -1;
	}


	#endregion



	#region misc

	public static void eventFirstRoundSent(){

		PlayerPrefs.SetInt( StatsManager.label_first_round, 1 );
		PlayerPrefs.Save();
		
	}
	public static bool isFirstRoundEver(){

		// True until eventFirstRoundSent writes 1; a first launch sets it back to 0.
		return ( ( PlayerPrefs.GetInt( StatsManager.label_first_round, 0 ) == 0 ) );

	}




	#endregion



}
