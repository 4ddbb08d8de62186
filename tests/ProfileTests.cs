using System.IO;
using Xunit;

namespace ALVAZA.Tests
{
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
	}
}
