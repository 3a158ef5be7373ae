using UnityEngine;

public class AndroidUtils
{
    /// <summary>
    /// The installed build's version code, asked of the Android side.
    /// </summary>
    public static int GetVersionCode()
    {
        using (var buildConfig = new AndroidJavaClass(GameStats.packageName + ".BuildConfig"))
        {
            return buildConfig.GetStatic<int>("VERSION_CODE");
        }
    }
}
