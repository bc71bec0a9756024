using System;

namespace Sage.Data.CRE.Shared
{

	/// <summary>
	/// Implements Sage.Data.AOF.IDbCommands by turning an operation name into a "call
	/// &lt;assembly&gt;;&lt;type&gt;;&lt;procedure&gt; [params]" string for the persistence layer.
	/// </summary>
	public class CommandProvider : Sage.Data.AOF.IDbCommands
	{
		private string _defaultDataAssembly = "tsPath://Shared/Sage.Data.CRE.Shared.DataStoredProcedures.dll";  //this is where we will search for our data related stored procedures
		private string _defaultSystemAssembly = "tsPath://Shared/Sage.Data.CRE.Shared.SystemStoredProcedures.dll";  //this is where we will search for our system related stored procedures
		private string _defaultType = "Sage.Data.CRE.Shared.StoredProcedures"; //stored procedures will use this class as a container for them


		/// <summary>
		/// The command provider allows developers to abstarct their stored procedures (if they want to use them)
		/// with an get command that is easier to program against in the Persistance layer.  So, instead of having
		/// to put the entire line running a stored procedure you can simply call the string distilled here 
		/// </summary>
		public CommandProvider()
		{
		}
		/// <summary>
		/// Names are matched exactly and case-sensitively; an unknown or null name returns an empty
		/// string rather than throwing, so callers must check for empty.
		/// </summary>
		public string Command(string commandName)
		{
			string command = "";
			switch (commandName)
			{
				case "FileExistsNonCorruptOnly":
					command = string.Format("call {0};{1};spFileExistsZZFileScanData [!String:@filename] [!String:@extension]",
						DefaultDataAssembly, DefaultType);
					break;
				case "FileExistsCorruptOnly":
					command = string.Format("call {0};{1};spFileExistsZZFileScanCorruptData [!String:@filename] [!String:@extension]",
						DefaultDataAssembly, DefaultType);
					break;
				case "FileIsNamed":
					command = string.Format("call {0};{1};spFileIsNamed [!String:@fileAbbreviation]",
						DefaultDataAssembly, DefaultType);
					break;
				case "EnableNamedFile":
					command = string.Format("call {0};{1};spEnableNamedFile [!String:@fileAbbreviation] [!Boolean:@enable]",
						DefaultDataAssembly, DefaultType);
					break;

				// ApplicationInstalled is the only command resolved against the system assembly;
				// every other command uses the data assembly.
				case "ApplicationInstalled":
					command = string.Format("call {0};{1};spApplicationInstalled [!String:@abbr]",
						DefaultSystemAssembly, DefaultType);
					break;
				case "InterfaceActive":
					command = string.Format("call {0};{1};spInterfaceActive [!String:@sourceApp] [!String:@destApp]",
						DefaultDataAssembly, DefaultType);
					break;

				case "GetApplicationInterface":
					command = string.Format("call {0};{1};spApplicationInterface [!String:@abbr]",
						DefaultDataAssembly, DefaultType);
					break;
				case "GetAllInterfaceSettings":
					command = string.Format("call {0};{1};spAllInterfaces",
						DefaultDataAssembly, DefaultType);
					break;
				// Field code parameters are typed UInt16, so values must fall in 0 to 65535.
				case "GetFieldCodeSectionCount":
					command = string.Format("call {0};{1};spFieldCodeSectionCount [!UInt16:@fieldCode]",
						DefaultDataAssembly, DefaultType);
					break;

				case "GetFieldCodeSections":
					command = string.Format("call {0};{1};spFieldCodeSections [!UInt16:@fieldCode]",
						DefaultDataAssembly, DefaultType);
					break;
				case "GetFieldCodeSectionLength":
					command = string.Format("call {0};{1};spFieldCodeSectionLength [!UInt16:@fieldCode] [!UInt16:@fieldSection]",
						DefaultDataAssembly, DefaultType);
					break;
				default:
					break;
			}
			return command;
		}

		private string DefaultDataAssembly
		{
			// Resolved on every access rather than cached, so a change in the registered path
			// shows up in the next command built.
			get { return Sage.Configuration.PathRegistrar.ResolveUrl(_defaultDataAssembly); }
		}
		private string DefaultSystemAssembly
		{
			get { return Sage.Configuration.PathRegistrar.ResolveUrl(_defaultSystemAssembly); }
		}
		private string DefaultType
		{
			get { return _defaultType; }
		}
	}
}
