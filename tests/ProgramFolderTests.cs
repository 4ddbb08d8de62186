/*
 * Loads the shipped status file and profile list from the folder beside the test assembly. It
 * checks their starting values: mode 1, local mail and web addresses, no external tools and no
 * profiles.
 */
using System;
using System.IO;
using Xunit;

namespace ALVAZA.Tests
{
	[Collection("WorkingFolder")]
	public class ProgramFolderTests
	{
		[Fact]
		public void ShippedStatusAndProfileListLoadFromTheProgramFolder()
		{
			string lstrOld = Environment.CurrentDirectory;
			// Restoring the directory in finally keeps relative paths right for later tests, even
			// when an assertion fails.
			try
			{
				// The build lays the program's folder beside the test assembly.
				Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
				Assert.True(File.Exists(Path.Combine("Config", "status.ini")));
				TcHandlerStatus lobjStatus = TcHandlerStatus.Instance();
				Assert.True(lobjStatus.tcRetrieveStatus());
				Assert.Equal(1, lobjStatus._GeneralStatus._Mode);
				Assert.Equal("127.0.0.1", lobjStatus._MailStatus._IpAddress);
				Assert.StartsWith("http://127.0.0.1:", lobjStatus._WebStatus._BaseUrl);
				Assert.Empty(lobjStatus._ExternalToolStatus);
				// An empty profile list still reports success.
				Assert.Empty(TcHandlerProfileList.Instance().tcRetrieveProfileList());
				Assert.Equal("Successfully Done", TcHandlerProfileList.Instance().tcGetError());
			}
			finally
			{
				Environment.CurrentDirectory = lstrOld;
			}
		}
	}
}
