using System.Collections.Generic;
using iBoxDB.LocalServer;
using AssemblyCSharp;

using UnityEngine;
/// <summary>
/// Wraps the local iBoxDB store for SongInfo rows; every method opens its own database, ensures the
/// table, works and disposes it, so no connection outlives a call.
/// </summary>
public class DatabaseHelper
{
    private static DatabaseHelper instance;
    private  string DATABASE_PATH1;

    private string DATABASE_PATH2;

    private string DATABASE_PATH;
	/// <summary>
	/// The database root is set once per process here, before any DB(1) is constructed by the
	/// methods below.
	/// </summary>
	public DatabaseHelper ()
	{
		DB.Root (Application.persistentDataPath); 
	}

	/// <summary>
	/// Lazily created singleton; creation is not locked, so it assumes calls come from Unity's main
	/// thread.
	/// </summary>
	public static DatabaseHelper getInstance(){
		if (instance==null) {
			instance = new DatabaseHelper ();
		}
		return instance;
	}

	public void insertListSongs(List<SongInfo> info){
		// Database number 1 under the root; all methods must use the same number to see the same
		// rows.
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		// The table must be ensured before Open, since the config cannot change once the database
		// is open.
		AutoBox autoBox = db.Open();

		// create row cube for inserting data to DB
		foreach (SongInfo si in info) {
			using (IBox box = autoBox.Cube()) {
		     // Each song gets a fresh id from id sequence 0 in steps of 1, overwriting any songId
		     // already set on the object.
		     si.songId = box.NewId((byte)0, 1);
		     box ["SongInfo"].Insert<SongInfo>(si, 0);
		     // Each song commits in its own box, so a failure partway leaves the earlier songs
		     // stored.
		     box.Commit().Assert("");
			} 
		}
		//dispose DB
		autoBox.GetDatabase().Dispose();
	}


	public List<SongInfo> getAllSongs(){
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		List<SongInfo> ls = new List<SongInfo>();
		AutoBox autoBox = db.Open();

		// create row cube for getting data of SongInfo class
		using (IBox box = autoBox.Cube()) {
			// Rows come back ordered by songId; an empty table returns an empty list, never null.
			foreach (var item in box.Select<SongInfo>("from SongInfo order by songId asc", true)) {
				ls.Add(item);
			}
		}
		//dispose DB
		autoBox.GetDatabase().Dispose();
        return ls;
	}


	public List<SongInfo> getUnlockSongs(){
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		List<SongInfo> ls = new List<SongInfo>();
		AutoBox autoBox = db.Open();

		// create row cube for getting data of SongInfo class
		using (IBox box = autoBox.Cube()) {
			// The true argument binds to the isUnlock placeholder, so only unlocked songs are
			// returned.
			foreach (var item in box.Select<SongInfo>("from SongInfo where isUnlock=? order by songId asc", true)) {
				ls.Add(item);
			}
		}
		//dispose DB
		autoBox.GetDatabase().Dispose();
		return ls;
	}

	public SongInfo getSongAt(long songId){
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		// Stays null when no row has this id; callers must handle a null result.
		SongInfo song = null;
		AutoBox autoBox = db.Open();

		// create row cube for getting data of SongInfo class
		using (IBox box = autoBox.Cube()) {
			foreach (var item in box.Select<SongInfo>("from SongInfo where songId=? order by songId asc", songId)) {
				song = item;
			}
		}
		//dispose DB
		autoBox.GetDatabase().Dispose();
		return song;
	}

	public void updateSongInfo(SongInfo info){
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		AutoBox autoBox = db.Open();

        // SelectKey returns null for an unknown id, and the field copies below would then throw
        // before any update is made.
        SongInfo update = autoBox.SelectKey<SongInfo>("SongInfo", info.songId);
        update.typeUnlock = info.typeUnlock;
        update.isUnlock = info.isUnlock;
        update.bestScore = info.bestScore;
        update.currentScore = info.currentScore;
        update.speed = info.speed;
		update.scoreAtSpeed = info.scoreAtSpeed;
		update.numberStarsReach = info.numberStarsReach;
		update.pathSoundTrack = info.pathSoundTrack;
 
		// The passed object is written as a whole row, so every field of info is stored, not only
		// the ones copied above.
		autoBox.Update<SongInfo> ("SongInfo", info);
		//dispose DB
		autoBox.GetDatabase().Dispose();
	}

    public void updateNumberStars(SongInfo info)
    {
		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		AutoBox autoBox = db.Open();
        SongInfo update = autoBox.SelectKey<SongInfo>("SongInfo", info.songId);
        update.numberStarsReach = info.numberStarsReach;
        // Writes the whole info row, so fields other than the star count are stored from info as
        // well.
        autoBox.Update<SongInfo>("SongInfo", info);
		autoBox.GetDatabase().Dispose();
    }

	public void deleteAllSongData(){
		iBoxDB.LocalServer.DB db = new iBoxDB.LocalServer.DB(1);
		// set recycler DB which support server-client
		db.SetBoxRecycler(new Storehouse());

		// Add info about SongInfo class to iBoxDB
		// switch to the identity column
		// first param (name of table) is string
		// optional put more column to ensure such as [songId, songName]
		db.GetConfig().EnsureTable<SongInfo>("SongInfo", "songId");

		AutoBox autoBox = db.Open();
        // Deletes every stored song by its key.
        foreach (SongInfo song in autoBox.Select<SongInfo>("from SongInfo order by songId asc"))
        {
            autoBox.Delete("SongInfo", song.songId);
        }
		//dispose DB
		autoBox.GetDatabase().Dispose();
	}
}

/* iBoxRecycler class using for commit the database
 * To support and connect the server client
 */
public class Storehouse : iBoxDB.LocalServer.Replication.IBoxRecycler
{

	/// <summary>
	/// Holds serialized box data until ShipTo forwards it; shared across threads, so every access
	/// takes this lock.
	/// </summary>
	List<byte[]> memoryStore = new List<byte[]>();

	public void OnReceived(
		iBoxDB.LocalServer.Replication.Socket
		socket, iBoxDB.LocalServer.Replication.BoxData outBox, bool normal)
	{
		lock (memoryStore) {
			memoryStore.Add(outBox.ToBytes());
		}
	}

	public int ShipTo(params IDatabase[] slaves)
	{
		byte[][] copystore = null;
		lock (memoryStore)
		{
			// Snapshot under the lock so replication runs without blocking OnReceived.
			copystore = memoryStore.ToArray();
		}
		List<iBoxDB.LocalServer.Replication.BoxData> boxs = new List<iBoxDB.LocalServer.Replication.BoxData>();
		foreach (byte[] b in copystore)
		{
			boxs.Add(new iBoxDB.LocalServer.Replication.BoxData(b));
		}
		if (boxs.Count > 0)
		{
			foreach (IDatabase db in slaves)
			{
				iBoxDB.LocalServer.Replication.BoxData.SlaveReplicate(db, boxs.ToArray());
			}
		}
		// Returns the count shipped, which is meant to be passed to Remove so only shipped entries
		// are dropped from the front.
		return boxs.Count;
	}

	public void Remove(int count)
	{
		lock (memoryStore)
		{
			// Removes from the front, keeping entries added after the snapshot; count must not
			// exceed the stored entries.
			memoryStore.RemoveRange(0, count);
		}
	}

	public void Dispose()
	{
	}
}
