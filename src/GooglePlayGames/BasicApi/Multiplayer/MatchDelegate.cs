namespace GooglePlayGames.BasicApi.Multiplayer
{
    using System;

    /// <summary>
    /// Delegate for updating information about a match.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
