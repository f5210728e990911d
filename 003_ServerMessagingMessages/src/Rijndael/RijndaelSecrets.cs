namespace Server.Messaging.Rijndael
{
    /// <summary>
    /// Key and IV with which the client keeps a user's password in its database. RijndaelAlgorithm
    /// takes them as UTF-16 text: 16 characters give the 32-byte key, 8 characters the 16-byte IV.
    /// </summary>
    public static class RijndaelSecrets
    {
        public const string RijndaelKey = "Ofo1ReyvdTTMjjV7";
        public const string RijndaelIv = "lOQnMKtl";
    }
}
