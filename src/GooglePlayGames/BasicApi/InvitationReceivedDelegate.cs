namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Delegate for an invitation being received.
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
}
