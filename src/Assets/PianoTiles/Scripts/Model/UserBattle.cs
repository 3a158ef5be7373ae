/*
 * Serializable battle-room record of one player: id, name, score, online flag, game state, avatar
 * and slot. The game state moves between the four STATE_ constants through the toggle methods and
 * is read back through the is... checks. A player counts as a bot when its id equals defaultBotId,
 * and desireBotScore gives the score that isBiggerThanDesireScore tests against.
 */
using System;
using UnityEngine;

namespace Assets.PianoTiles.Scripts.Model
{
    [Serializable]
    public class UserBattle
    {
        public string userId;
        public string userName;
        public int score;
        public int gameState;
        public bool isOnline;
        public string avatarUrl;
        public int slotIndex;
        /// <summary>
        /// The states start at 3, so a gameState matching none of them makes isUserReady,
        /// isUserStart and isGameOver all return false.
        /// </summary>
        public static int STATE_NOT_READY = 3;
        public static int STATE_READY = 4;
        public static int STATE_GAMEOVER = 5;
        public static int STATE_START = 6;
        public int desireBotScore;
        public UserBattle(string userId, string username, int score, bool isOnline, int gameState)
        {
            this.userId = userId;
            this.userName = username;
            this.score = score;
            this.isOnline = isOnline;
            this.gameState = gameState;
        }

        public UserBattle(string userId, string username, int score, bool isOnline, int gameState, string avatarUrl)
        {
            this.userId = userId;
            this.userName = username;
            this.score = score;
            this.isOnline = isOnline;
            this.gameState = gameState;
            this.avatarUrl = avatarUrl;
        }

        public bool isUserOnline()
        {
            return this.isOnline;
        }

        public void toggleOnline(bool val)
        {
            this.isOnline = true;
        }

        public void toggleOffline()
        {
            this.isOnline = false;
        }

        public void toggleReady()
        {
            this.gameState = STATE_READY;
        }

        public void toggleStart()
        {
            this.gameState = STATE_START;
        }

        public void toggleNotReady()
        {
            this.gameState = STATE_NOT_READY;
        }

        public void toggleGameover()
        {
            this.gameState = STATE_GAMEOVER;
        }

        public bool isUserReady()
        {
            return this.gameState == STATE_READY;
        }

        public bool isUserStart()
        {
            return this.gameState == STATE_START;
        }
        /// <summary>
        /// Static and mutable, so changing it changes what isBot returns for every instance.
        /// </summary>
        public static string defaultBotId = "123456";
        public bool isBot()
        {
            // A null or empty id is never a bot, and this check keeps Equals from being called on
            // null.
            return !String.IsNullOrEmpty(userId) && this.userId.Equals(defaultBotId);
        }


        public bool isGameOver()
        {
            return this.gameState == STATE_GAMEOVER;
        }

        public bool isBiggerThanDesireScore()
        {
            // The test is strictly greater, so a score equal to desireBotScore returns false;
            // desireBotScore is 0 unless it is set.
            return this.score > desireBotScore;
        }
    }
}
