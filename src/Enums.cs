/// <summary>
/// Enums for networking options: log detail, matchmaking, lobby kinds, event receivers,
/// authentication, connection state, join modes, rigidbody and transform serialization, ownership
/// transfer, server kinds and view synchronization.
/// </summary>
public enum PhotonLogLevel { ErrorsOnly, Informational, Full }

/// <summary>
/// Backed by byte, so the value fits in one byte.
/// </summary>
public enum MatchmakingMode : byte 
{
    FillRoom,

    SerialMatching,

    RandomMatching
}

/// <summary>
/// Values are explicit and skip 1, so the members are 0, 2 and 3.
/// </summary>
public enum LobbyType : byte
{
    Default = 0,

    SqlLobby = 2,
    
    AsyncRandomLobby = 3,
}

public enum ReceiverGroup : byte
{
    /// <summary>
    /// Default value. Anyone else gets the event/operation but the sender.
    /// </summary>
    Others,

    All,
    MasterClient
}

public enum AuthModeOption
{
    Auth,
    AuthOnce,
    AuthOnceWss
}

public enum ConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Disconnecting,
    InitializingApplication
}

/// <summary>
/// Explicit byte values 0 to 3.
/// </summary>
public enum JoinMode : byte
{
    Default = 0,
    CreateIfNotExists = 1,
    JoinOrRejoin = 2,
    RejoinOnly = 3,
}

/// <summary>
/// Internal enum.
/// </summary>
internal enum JoinType
{
    CreateRoom,
    JoinRoom,
    JoinRandomRoom,
    JoinOrCreateRoom
}

public enum OnSerializeRigidBody
{
    OnlyVelocity,
    OnlyAngularVelocity,
    All
}

public enum OnSerializeTransform
{
    OnlyPosition,
    OnlyRotation,
    OnlyScale,
    PositionAndRotation,
    All
}

public enum OwnershipOption
{
    Fixed,
    Takeover,
    Request
}

public enum ServerConnection
{
    MasterServer,
    GameServer,
    NameServer
}

public enum ViewSynchronization
{
    Off,
    ReliableDeltaCompressed,
    Unreliable,
    UnreliableOnChange
}
