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
			string lstrFile = Path.Combine(Path.GetTempPath(), "ProfileList-" + Path.GetRandomFileName() + ".xml");
			File.WriteAllText(lstrFile, "<ProfileList><Profile id=\"7\" masterid=\"m7\" version=\"2\"><Name>Book</Name>" +
				"<FirstPage>1</FirstPage><Author>Ann</Author><LastAccessDate>1/1/2026</LastAccessDate><Summary>S</Summary><Online>True</Online></Profile></ProfileList>");
			object[] larProfiles = TcHandlerProfileList.Instance().tcRetrieveProfileList(lstrFile);
			Assert.Single(larProfiles);
			TcStoreProfileItem lobjItem = (TcStoreProfileItem)larProfiles[0];
			Assert.Equal("Book", lobjItem._ProfileName);
			Assert.Equal("Ann", lobjItem._AuthorName);
			Assert.True(lobjItem._Online);
		}
	}
}
