// Stand-ins for the Play Games plugin's own types, for a sign-in service that can't run here.
namespace GooglePlayGames
{
	public interface IPlayGamesClient
	{
	}

	public class DummyClient : IPlayGamesClient
	{
	}
}

namespace GooglePlayGames.Android
{
	public class AndroidClient : IPlayGamesClient
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}
