using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ALVAZA.Tests
{
	[Collection("WorkingFolder")]
	public class SynchronizeTests
	{
		[Fact]
		public void ProfileTravelsToAndFromTheServer()
		{
			// A fresh random folder, so runs do not see each other's files.
			string lstrDir = Path.Combine(Path.GetTempPath(), "Sync-" + Path.GetRandomFileName());
			string lstrData = Path.Combine(lstrDir, "data");
			Directory.CreateDirectory(Path.Combine(lstrData, "store"));
			Directory.CreateDirectory(Path.Combine(lstrDir, "TempProfile"));
			// Tab-separated rows the server reads: user "ann" with password "pw", subscribed to
			// "p1", whose files sit in "store".
			File.WriteAllText(Path.Combine(lstrData, "users.txt"), "ann\tpw\tp1\n");
			File.WriteAllText(Path.Combine(lstrData, "profiles.txt"), "p1\tm1\tAnn\t3\tstore\n");
			File.WriteAllBytes(Path.Combine(lstrData, "store", "Book.tpl"), new byte[] { 1, 2, 3 });
			TcpListener lobjFree = new TcpListener(IPAddress.Loopback, 0);
			lobjFree.Start();
			int lintPort = ((IPEndPoint)lobjFree.LocalEndpoint).Port;
			lobjFree.Stop();
			Process lobjServer = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileServer.exe"),
				lintPort + " \"" + lstrData + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				// The first output line is read so that no request is sent before the server
				// listens.
				lobjServer.StandardOutput.ReadLine();	// the server's "listening" line
				TcHandlerStatus.Instance()._WebStatus = new TcStoreWebStatus { _BaseUrl = "http://127.0.0.1:" + lintPort + "/" };
				Environment.CurrentDirectory = lstrDir;
				TcManagerSynchronize lobjSync = TcManagerSynchronize.GetInstance();

				Assert.Equal(UserAdminProxy.UserStatus.VALIDATIONSUCCESSFULL, lobjSync.tcRequestToSignInUser("ann", "pw"));
				ContentDeliveryProxy.Profile lobjProfile = Assert.Single(lobjSync.tcRequestToGetUserSubscribedProfileList("ann"));
				Assert.Equal("Book", lobjProfile.ProfileName);
				string lstrPath = lobjSync.tcRequestToSynchronizeMyProfile(lobjProfile.ProfileId, "ann", lobjProfile.ProfileLocation);
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(lstrPath));

				File.WriteAllBytes(Path.Combine(lstrDir, "TempProfile", "Book.tpl"), new byte[] { 4, 5 });
				lobjSync.tcRequestToSynchronizeUpdatedProfileBack("p1", "ann", @"D:\Profiles", "Book.tpl");
				Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(lstrData, "store", "Book.tpl")));
				// Version 2 of "m1" is expected to be out of date against the server's data.
				Assert.False(lobjSync.tcRequestToIsProfileVersionUpToDate(ContentDeliveryProxy.ObjectTypes.PROFILE, "m1", 2));
			}
			finally
			{
				// Killed in finally so the server process never outlives the test.
				lobjServer.Kill();
			}
		}
	}
}
