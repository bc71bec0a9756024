using System;
using Sage.Data.AOF;
using Sage.Data.CRE.Shared;

namespace Example
{
	/// <summary>
	/// Plays the persistence layer's part: prints the command built for each name on the command line.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			IDbCommands commands = new CommandProvider();
			foreach (string name in args)
			{
				string command = commands.Command(name);
				Console.WriteLine(command == "" ? string.Format("{0}: no such command", name) : command);
			}
		}
	}
}
