using System;

namespace SLua {
    /// <summary>
    /// Names, versions and switches of the client.
    /// </summary>
    public class AppConst {
        /// <summary>In debug mode Lua files are read from Application.dataPath, not the bundle.</summary>
        public static bool DebugMode = false;
        public static int TimerInterval = 1;
        public static int GameFrameRate = 30;
        public static string AppName = "Game";

        public static string LuaBundleName = "lua.unity3d";
        public static string ConfigBundleName = "config.unity3d";
        public static string BaseResBundleName = "base_res.unity3d";
        public static string ServerConfigName = "ServerConfig.ini";
        public static string ClientConfigName = "ClientConfig.ini";

        /// <summary>Set when the server kicked this client, so it does not reconnect.</summary>
        public static bool IsKickState = false;

        // No storage account is used: resources come from ResourceUrlPrefix.
        public const string AccessKeyId = "";
        public const string AccessKeySecret = "";
        public const string Endpoint = "";
        public const string BucketName = "";

        /// <summary>
        /// The resource server's folder URL (file:// or http://127.0.0.1:...), from the setting
        /// GAME_RESOURCE_URL. Empty means no server: the update is skipped.
        /// </summary>
        public static string ResourceUrlPrefix {
            get { return Environment.GetEnvironmentVariable("GAME_RESOURCE_URL") ?? string.Empty; }
        }

        public const string BigVestionCode = "1.0";
        public static int CurrVersionIndex = 0;

        public static string CurrVestionCode {
            get { return BigVestionCode + "." + CurrVersionIndex; }
        }
    }
}
