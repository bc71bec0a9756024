// Stand-in for outside code: the persistence layer's interface that CommandProvider implements.
namespace Sage.Data.AOF
{
	/// <summary>
	/// Gives the persistence layer the command string for an operation name.
	/// </summary>
	public interface IDbCommands
	{
		string Command(string commandName);
	}
}
