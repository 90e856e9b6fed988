namespace Wormhole.Enums
{
    /// <summary>
    /// What the peer-to-peer connection is being used for right now.
    /// </summary>
    public enum P2PWorking
    {
        None,
        RemoteSharing,
        ContactSend,
        ReceivingFile
    }
}
