/*
 * Account record for a player: id, name, password, avatar, win and loss counts, and last
 * connection time. The constructors differ only in whether the id and avatar are set.
 * generateRandomUser builds a guest account from an id.
 */
namespace Assets.PianoTiles.Scripts.Model
{
    public class UserInfo
    {
        public string userId;
        public string username;
        public string password;
        public string avatarUrl;
        public int lose;
        public int win;
        public long lastConnected;
        public UserInfo(string userId, string userName, string password, int lose, int win)
        {
            this.userId = userId;
            this.username = userName;
            this.password = password;
            this.lose = lose;
            this.win = win;
        }

        public UserInfo(string userId, string userName, string password, int lose, int win, string avatarUrl)
        {
            this.userId = userId;
            this.username = userName;
            this.password = password;
            this.lose = lose;
            this.win = win;
            this.avatarUrl = avatarUrl;
        }

        public UserInfo(string userName, string password, int lose, int win)
        {
            this.username = userName;
            this.password = password;
            this.lose = lose;
            this.win = win;
        }

        /// <summary>
        /// The name is Guest_ plus the id's last five characters, so an id shorter than five
        /// characters throws ArgumentOutOfRangeException. Win and loss counts start at 0.
        /// </summary>
        public static UserInfo generateRandomUser(string userID)
        {
            return new UserInfo(userID, "Guest_" + userID.Substring(userID.Length - 5), "123456", 0, 0);
        }
    }
}
