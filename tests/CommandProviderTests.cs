/*
 * Checks that CommandProvider, used through IDbCommands, turns an operation name into "call
 * <assembly path>;<type>;<procedure>", with the assembly path resolved under the folder registered
 * for the Shared root. Unknown, null or wrong-case names give an empty string, and a changed
 * registration must show in the next command.
 */
using System;
using Sage.Data.AOF;
using Xunit;

namespace Sage.Data.CRE.Shared.Tests
{
	/// <summary>
	/// The jobs of CommandProvider, held as the interface a caller holds, with the Shared root registered.
	/// </summary>
	public class CommandProviderTests
	{
		/// <summary>
		/// The type name expected in commands from both the data assembly and the system assembly.
		/// </summary>
		private const string _type = "Sage.Data.CRE.Shared.StoredProcedures";
		private IDbCommands _commands = new CommandProvider();

		public CommandProviderTests()
		{
			// xUnit builds a new instance for each test, so each test starts with Shared
			// registered at /srv/one, even after the test that changes it.
			Environment.SetEnvironmentVariable("TSPATH_Shared", "/srv/one");
		}

		[Theory]
		[InlineData("FileExistsNonCorruptOnly", "spFileExistsZZFileScanData [!String:@filename] [!String:@extension]")]
		[InlineData("FileExistsCorruptOnly", "spFileExistsZZFileScanCorruptData [!String:@filename] [!String:@extension]")]
		[InlineData("FileIsNamed", "spFileIsNamed [!String:@fileAbbreviation]")]
		[InlineData("EnableNamedFile", "spEnableNamedFile [!String:@fileAbbreviation] [!Boolean:@enable]")]
		[InlineData("InterfaceActive", "spInterfaceActive [!String:@sourceApp] [!String:@destApp]")]
		[InlineData("GetApplicationInterface", "spApplicationInterface [!String:@abbr]")]
		[InlineData("GetAllInterfaceSettings", "spAllInterfaces")]
		[InlineData("GetFieldCodeSectionCount", "spFieldCodeSectionCount [!UInt16:@fieldCode]")]
		[InlineData("GetFieldCodeSections", "spFieldCodeSections [!UInt16:@fieldCode]")]
		[InlineData("GetFieldCodeSectionLength", "spFieldCodeSectionLength [!UInt16:@fieldCode] [!UInt16:@fieldSection]")]
		public void DataCommandCallsItsProcedureInTheDataAssembly(string name, string procedure)
		{
			Assert.Equal(string.Format("call /srv/one/Sage.Data.CRE.Shared.DataStoredProcedures.dll;{0};{1}", _type, procedure),
				_commands.Command(name));
		}

		[Fact]
		public void ApplicationInstalledCallsTheSystemAssembly()
		{
			// ApplicationInstalled is the one name shown here going to SystemStoredProcedures.dll
			// rather than the data assembly.
			Assert.Equal(string.Format("call /srv/one/Sage.Data.CRE.Shared.SystemStoredProcedures.dll;{0};spApplicationInstalled [!String:@abbr]", _type),
				_commands.Command("ApplicationInstalled"));
		}

		[Theory]
		[InlineData("NoSuchName")]
		[InlineData(null)]
		[InlineData("fileisnamed")]
		public void UnknownNullOrWrongCaseNameGivesEmpty(string name)
		{
			// Null gives an empty string instead of throwing, and "fileisnamed" shows that
			// matching is case-sensitive.
			Assert.Equal("", _commands.Command(name));
		}

		[Fact]
		public void ChangedRegistrationShowsInTheNextCommand()
		{
			// This first call resolves under /srv/one, so the next assertion shows the earlier
			// folder is not kept between calls.
			_commands.Command("FileIsNamed");
			Environment.SetEnvironmentVariable("TSPATH_Shared", "/srv/two");
			Assert.StartsWith("call /srv/two/", _commands.Command("FileIsNamed"));
		}
	}
}
