/// <summary>
/// Container for encryption mode and data for PayloadEncryption.
/// </summary>
public static class EncryptionDataParameters
{
    /// <summary>Key byte for the encryption mode. <see cref="EncryptionMode"/>.</summary>
    public const byte Mode = 0;

    /// <summary>Key byte for encryption data, if the mode needs any.</summary>
    public const byte Secret1 = 1;

    /// <summary>Key byte for encryption data, if the mode needs any.</summary>
    public const byte Secret2 = 2;
}


/// <summary>
/// Possible options for encryption to use.
/// </summary>
public enum EncryptionMode
{
    /// <summary>Payload for all messages is encrypted.</summary>
    PayloadEncryption = 0,

    /// <summary>Encrypts the queueing/udp-"datagram".</summary>
    DatagramEncryption = 10
}
