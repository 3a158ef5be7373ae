/*
 * Serializable data record for one room: key, name, state, user count, host and song indices, an
 * id and four UserBattle slots.
 */
using System;

namespace Assets.PianoTiles.Scripts.Model
{
    [Serializable]
    public class RoomInfo
    {
        public string roomKey;
        public int roomState;
        public string roomName;
        public int numberUser;
        public int hostIndex;
        public int songIndex;
        public long id;
        public UserBattle User1;
        public UserBattle User2;
        public UserBattle User3;
        public UserBattle User4;
    }
}
