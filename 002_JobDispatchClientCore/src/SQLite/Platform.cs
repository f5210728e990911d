using System;

namespace SQLite
{
    /// <summary>
    /// ImplicitPK 1 plus ImplicitIndex 2 gives AllImplicit 3; the values are bits and can be
    /// combined.
    /// </summary>
    [Flags]
    public enum CreateFlags
    {
        None = 0,
        ImplicitPK = 1,
        ImplicitIndex = 2,
        AllImplicit = 3,
        AutoIncPK = 4
    }

    /// <summary>
    /// Flags for opening connections
    /// </summary>
    [Flags]
    public enum SQLiteOpenFlags
    {
        /// <summary>
        /// Values match the SQLite open flags, so they must not be renumbered.
        /// </summary>
        ReadOnly = 1,
        ReadWrite = 2,
        Create = 4,
        NoMutex = 0x8000,
        FullMutex = 0x10000,
        SharedCache = 0x20000,
        PrivateCache = 0x40000,

        /// <summary>
        /// Protection levels use their own bit range so they can be combined with the open mode.
        /// </summary>
        ProtectionComplete = 0x00100000,
        ProtectionCompleteUnlessOpen = 0x00200000,
        ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
        ProtectionNone = 0x00400000
    }

    /// <summary>
    /// The action we want to log; Insert, Update or Delete respectively
    /// </summary>
    public enum NotifyTableChangedAction
    {
        Insert = 0,
        Update = 1,
        Delete = 2
    }
}
