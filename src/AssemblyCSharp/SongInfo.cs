/*
 * Holds one song's catalogue and progress data: its unlock rule and state, best and current score,
 * target score, speed settings, star counts and sound-track location. The constructors fill more
 * and more fields, and any field a constructor skips keeps its initializer, so desireScore stays
 * 350 and speed stays -1 unless they are passed in. During play, currentScore is set, then
 * resetBestScoreBaseCurrentScore folds it into bestScore. Star counts are derived from a score
 * against desireScore, and live stars are kept only when swapStars finds they beat the stored
 * count.
 */
using System;


namespace AssemblyCSharp
{
	public class SongInfo
	{
		/// <summary>
		/// Values meant for typeUnlock; the constructors copy typeUnlock as given, without checking
		/// it against these.
		/// </summary>
		public static int TYPE_SCORE = 1;
		public static int TYPE_DIAMOND = 2;
		/// <summary>
		/// Has no initializer, so it is 0, and getLockState returns 0 for unlocked and 1 for
		/// locked.
		/// </summary>
		public static int STATE_UNLOCK;
		public static int STATE_LOCK = 1;

		public string songName;
		public int scoreUnlock;
		public long songId;
		public string json;
		public int bestScore;
		public bool isUnlock;
		public int typeUnlock;
		/// <summary>
		/// Target score; the star methods split the range above 20 into three equal steps of it.
		/// </summary>
		public int desireScore = 350; 
		public int currentScore;
		/// <summary>
		/// Stays -1 until a speed is passed to a constructor or to setSpeedAndScore, which also
		/// sets scoreAtSpeed.
		/// </summary>
		public float speed = -1;

		public float defaultSpeed;
		public bool isPlayCustomSpeedMode = false;

		public int scoreAtSpeed;
		public int numberStarsReach = 0;
		//number reach start real time
		public int temporaryNumberStarsReach = 0;
		private string composer;
		public float delayStart;

		public string urlSoundTrack;
		public string pathSoundTrack;
		public bool isNeedDownload;
		public float delayEmptyEndSong;


		public SongInfo ()
		{
		}

		public SongInfo (long songId, string songName, int scoreUnlock)
		{
			this.songName = songName;
			this.scoreUnlock = scoreUnlock;
			this.songId = songId;
		}


		public SongInfo (long songId, string songName, int scoreUnlock, string json, int bestScore, bool isUnlock)
		{
			this.songName = songName;
			this.scoreUnlock = scoreUnlock;
			this.songId = songId;
			this.json = json;
			this.bestScore = bestScore;
			this.isUnlock = isUnlock;
		}

		public SongInfo (long songId, string songName, int typeUnlock, int scoreUnlock, string json, int bestScore, bool isUnlock)
		{
			this.songName = songName;
			this.scoreUnlock = scoreUnlock;
			this.songId = songId;
			this.json = json;
			this.bestScore = bestScore;
			this.isUnlock = isUnlock;
			this.typeUnlock = typeUnlock;
		}

		public SongInfo (long songId, string songName, int typeUnlock, int scoreUnlock, string json, int bestScore, bool isUnlock, int desireScore, int currentScore, string composer)
		{
			this.songId = songId;
			this.songName = songName;
			this.typeUnlock = typeUnlock;
			this.scoreUnlock = scoreUnlock;
			this.json = json;
			this.bestScore = bestScore;
			this.isUnlock = isUnlock;
			this.desireScore = desireScore;
			this.currentScore = currentScore;
			this.composer = composer;
		}

		public SongInfo (long songId, string songName, int typeUnlock, int scoreUnlock, string json, int bestScore, bool isUnlock, int desireScore, int currentScore, string composer, float speed, int scoreAtSpeed)
		{
			this.songId = songId;
			this.songName = songName;
			this.typeUnlock = typeUnlock;
			this.scoreUnlock = scoreUnlock;
			this.json = json;
			this.bestScore = bestScore;
			this.isUnlock = isUnlock;
			this.desireScore = desireScore;
			this.currentScore = currentScore;
			this.composer = composer;
			this.speed = speed;
			this.scoreAtSpeed = scoreAtSpeed;

		}

		public SongInfo (long songId, string songName, int typeUnlock, int scoreUnlock, string json, int bestScore, bool isUnlock, int desireScore, int currentScore, string composer, float speed, int scoreAtSpeed, int numberStarsReach)
		{
			this.songId = songId;
			this.songName = songName;
			this.typeUnlock = typeUnlock;
			this.scoreUnlock = scoreUnlock;
			this.json = json;
			this.bestScore = bestScore;
			this.isUnlock = isUnlock;
			this.desireScore = desireScore;
			this.currentScore = currentScore;
			this.composer = composer;
			this.speed = speed;
			this.scoreAtSpeed = scoreAtSpeed;
			this.numberStarsReach = numberStarsReach;

		}

		/// <summary>
		/// Builds a downloadable-track entry: json is not taken, so it stays null, speed stays -1,
		/// and pathSoundTrack comes from pathDownload.
		/// </summary>
		public SongInfo (long songId, string songName, int typeUnlock, int scoreUnlock,
			int bestScore, bool isUnlock, int desireScore, int currentScore, string composer, float defaultSpeed,float delayStart,
			string urlSoundTrack ,string pathDownload, bool isNeedDownload,float delayEmptyEndSong)
		{
			this.songId = songId;
			this.songName = songName;
			this.typeUnlock = typeUnlock;
			this.scoreUnlock = scoreUnlock;
			this.bestScore = bestScore;
			this.isUnlock = isUnlock;
			this.desireScore = desireScore;
			this.currentScore = currentScore;
			this.composer = composer;
			this.delayStart = delayStart;
			this.defaultSpeed = defaultSpeed;
			this.pathSoundTrack = pathDownload;
			this.urlSoundTrack = urlSoundTrack;
			this.isNeedDownload = isNeedDownload;
			this.delayEmptyEndSong = delayEmptyEndSong;
		}

		public float getDefaultSpeed(){
			return this.defaultSpeed;
		}

		public string getUrlSoundTrack() {
			return this.urlSoundTrack;
		}

		public string getPathSoundTrack() {
			return this.pathSoundTrack;
		}


		public void setCurrentScore (int currentScore)
		{
			this.currentScore = currentScore;
		}

		public int getCurrentScore ()
		{
			return this.currentScore;
		}

		public string getComposer ()
		{
			return string.Empty;
		}

		//set best score if current score is higher
		public bool resetBestScoreBaseCurrentScore() {
			if(currentScore > bestScore) {
				bestScore = currentScore;
				return true;
			} else {
				return false;
			}
		}


	
		/// <summary>
		/// With desireScore 350 the step is (350 - 20) / 3 = 110, so bestScore 250 gives 250 / 110
		/// = 2 stars and 400 gives 3 after the cap. Any bestScore below 20 gives 0, and the float
		/// step is truncated to int before the division.
		/// </summary>
		public int getNumberStarCollected() {
			if(bestScore < 20) return 0;
			else {
				float distance = (desireScore - 20) / 3.0f;
				return Math.Min(bestScore / (int) distance,3);
			}
		}
		/// <summary>
		/// Uses the same step as getNumberStarCollected, but has no below-20 guard and first
		/// truncates the fractional score: 219.9 becomes 219, and 219 / 110 gives 1 star.
		/// </summary>
		public int getNumberStarCollectedBaseCurrentScore(float currentScore) {
			float distance = (this.desireScore - 20) / 3.0f;
			return Math.Min((int)currentScore / (int) distance,3);
		}

		public  int getLockState() {
			return this.isUnlock ? SongInfo.STATE_UNLOCK : SongInfo.STATE_LOCK;
		}

		public void setSpeedAndScore(float speed, int score){
			this.speed = speed;
			this.scoreAtSpeed = score;
		}

		/// <summary>
		/// Uses the same test that swapStars applies before copying the live count over the stored
		/// one.
		/// </summary>
		public bool isHaveMoreStars() {
			return temporaryNumberStarsReach > numberStarsReach;
		}

		public void swapStars() {
			if (temporaryNumberStarsReach > numberStarsReach) {
				numberStarsReach = temporaryNumberStarsReach;
			}
		}
	}
}
