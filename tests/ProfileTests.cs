/*
 * Checks the profile list and the recent-profile line against the folder that TestFolder.Lay lays
 * out. The list holds one profile, and saving the last visited status writes that profile's name
 * into the Profiles line of Config/status.ini.
 */
using System.IO;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// Tests in the same xUnit collection never run in parallel, so they do not race on the shared
	/// working folder.
	/// </summary>
	[Collection("WorkingFolder")]
	public class ProfileTests
	{
		[Fact]
		public void ProfileListReadsTheInstalledProfiles()
		{
			TestFolder.Lay();
			object[] larProfiles = TcHandlerProfileList.Instance().tcRetrieveProfileList();
			TcStoreProfileItem lobjItem = (TcStoreProfileItem)Assert.Single(larProfiles);
			Assert.Equal("Demo", lobjItem._ProfileName);
			Assert.Equal("Tester", lobjItem._AuthorName);
			Assert.Equal("DEMO-MASTER", lobjItem._ProfileMasterId);
			Assert.False(lobjItem._Online);
			Assert.True(TcHandlerProfileList.tcIsProfileExist("Demo"));
		}

		[Fact]
		public void TheLastVisitedProfileFillsTheEmptyRecentSlot()
		{
			string lstrIni = Path.Combine(TestFolder.Lay(), "Config", "status.ini");
			string lstrStatus = File.ReadAllText(lstrIni);
			// Slots a,b,c with an empty fourth: saving d fills that slot, giving a,b,c,d.
			File.WriteAllText(lstrIni, lstrStatus.Replace("Profiles = ,,,", "Profiles = a,b,c,"));
			Assert.True(TcHandlerStatus.Instance().tcSaveLastVisitedStatus("d", 1, false, "", "", 0, false, "", "", false, "", "", false, "", true));
			Assert.Contains("Profiles = a,b,c,d", File.ReadAllText(lstrIni));
			// With "a" alone, d lands in the second slot and the remaining two stay empty.
			File.WriteAllText(lstrIni, lstrStatus.Replace("Profiles = ,,,", "Profiles = a"));
			Assert.True(TcHandlerStatus.Instance().tcSaveLastVisitedStatus("d", 1, false, "", "", 0, false, "", "", false, "", "", false, "", true));
			Assert.Contains("Profiles = a,d,,", File.ReadAllText(lstrIni));
		}
	}
}
