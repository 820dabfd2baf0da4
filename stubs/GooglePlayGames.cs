// Stand-in for Google Play Games (GooglePlayGames and GooglePlayGames.BasicApi): the sign-in, the
// leaderboards and the achievements that the game calls. It signs in at once (or, when a test asks,
// the player cancels), keeps the signed-in state, prints a line for each screen shown and each score
// or achievement sent, refuses them while signed out, and sends nothing anywhere.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {
		internal bool signedIn;

		/// <summary>
		/// Set by a test: the player cancels every sign-in.
		/// </summary>
		public bool cancelsSignIn;
		private readonly PlayGamesLocalUser user;

		public static PlayGamesPlatform Instance { get; private set; }

		private PlayGamesPlatform(){
			user = new PlayGamesLocalUser(this);
		}

		/// <summary>
		/// Makes this platform Social's; each start of the game begins signed out.
		/// </summary>
		public static PlayGamesPlatform Activate(){
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser {
			get { return user; }
		}

		public void SignOut(){
			if(signedIn){
				signedIn = false;
				Debug.Log("Play Games: signed out");
			}
		}

		public void ShowLeaderboardUI(){
			show("the leaderboards");
		}

		public void ShowLeaderboardUI(string board){
			show("leaderboard " + board);
		}

		public void ShowAchievementsUI(){
			show("the achievements");
		}

		public void IncrementAchievement(string achievement, int steps, Action<bool> callback){
			send("achievement " + achievement + " incremented by " + steps, callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback){
			send("score " + score + " sent to " + board, callback);
		}

		public void ReportProgress(string achievement, double progress, Action<bool> callback){
			send("achievement " + achievement + " at " + progress + "%", callback);
		}

		private void show(string screen){
			if(signedIn){
				Debug.Log("Play Games: showing " + screen);
			}
		}

		private void send(string what, Action<bool> callback){
			if(signedIn){
				Debug.Log("Play Games: " + what);
			}
			callback(signedIn);
		}
	}//PlayGamesPlatform
}

namespace GooglePlayGames.BasicApi {

	public class PlayGamesLocalUser : ILocalUser {
		private readonly PlayGamesPlatform platform;

		internal PlayGamesLocalUser(PlayGamesPlatform platform){
			this.platform = platform;
		}

		public void Authenticate(Action<bool> callback){
			if(platform.cancelsSignIn){
				UnityEngine.Debug.Log("Play Games: sign-in cancelled");
				callback(false);
				return;
			}
			if(!platform.signedIn){
				platform.signedIn = true;
				UnityEngine.Debug.Log("Play Games: signed in");
			}
			callback(true);
		}
	}//PlayGamesLocalUser
}
