/*
 * Runs the profile client against a real ProfileServer.exe process to check that profiles download
 * and upload over HTTP. Serve seeds a data folder with users.txt, profiles.txt and one archive per
 * listed profile, picks a free loopback port, starts the server there and points the shared web
 * status at it. Each test then drives the singleton managers. Its finally block kills the server
 * so that a failed assertion leaves no process behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// Tests in one xUnit collection never run in parallel, which matters because these tests
	/// change Environment.CurrentDirectory and shared singletons.
	/// </summary>
	[Collection("WorkingFolder")]
	public class SynchronizeTests
	{
		[Fact]
		public void ProfileTravelsToAndFromTheServer()
		{
			string lstrDir = Path.Combine(Path.GetTempPath(), "Sync-" + Path.GetRandomFileName());
			string lstrData = Path.Combine(lstrDir, "data");
			// The client reads and writes TempProfile under the working folder, so the folder must
			// exist before the current directory moves here.
			Directory.CreateDirectory(Path.Combine(lstrDir, "TempProfile"));
			// One profile, p1, is stored in folder store, where Serve writes Book.tpl as bytes 1,
			// 2, 3, the bytes the download below expects.
			Process lobjServer = Serve(lstrData, "p1\tm1\tAnn\t3\tstore\n", "Book.tpl");
			try
			{
				Environment.CurrentDirectory = lstrDir;
				TcManagerSynchronize lobjSync = TcManagerSynchronize.GetInstance();

				Assert.Equal(UserAdminProxy.UserStatus.VALIDATIONSUCCESSFULL, lobjSync.tcRequestToSignInUser("ann", "pw"));
				ContentDeliveryProxy.Profile lobjProfile = Assert.Single(lobjSync.tcRequestToGetUserSubscribedProfileList("ann"));
				Assert.Equal("Book", lobjProfile.ProfileName);
				string lstrPath = lobjSync.tcRequestToSynchronizeMyProfile(lobjProfile.ProfileId, "ann", lobjProfile.ProfileLocation);
				Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(lstrPath));

				File.WriteAllBytes(Path.Combine(lstrDir, "TempProfile", "Book.tpl"), new byte[] { 4, 5 });
				// The upload takes Book.tpl from TempProfile in the working folder, so the new
				// bytes 4, 5 must land in data/store on the server.
				lobjSync.tcRequestToSynchronizeUpdatedProfileBack("p1", "ann", lobjProfile.ProfileLocation, "Book.tpl");
				Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(lstrData, "store", "Book.tpl")));
				Assert.False(lobjSync.tcRequestToIsProfileVersionUpToDate(ContentDeliveryProxy.ObjectTypes.PROFILE, "m1", 2));
			}
			finally
			{
				lobjServer.Kill();
			}
		}

		[Fact]
		public void SynchronizeBackUploadsTheOpenProfileToItsOwnLocation()
		{
			string lstrDir = TestFolder.Lay();
			string lstrData = Path.Combine(lstrDir, "data");
			TcMainWindow lobjMain = new TcMainWindow();
			// OTHER is listed first, so the upload must choose demo's own folder and not the first
			// subscription.
			Process lobjServer = Serve(lstrData, "OTHER\tm0\tBob\t1\tother\nDEMO-0001\tDEMO-MASTER\tTester\t1\tdemo\n", "Demo.tpl");
			try
			{
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				TcHandlerStatus.Instance()._WebStatus._UserName = "ann";
				TcManagerOperation.Instance().tcRequestToSynchronizeUpdatedProfileBack();
				Assert.Equal(File.ReadAllBytes(Path.Combine(lstrDir, "TempProfile", "Demo.tpl")), File.ReadAllBytes(Path.Combine(lstrData, "demo", "Demo.tpl")));
			}
			finally
			{
				// _StatusActive is static and would otherwise outlive this test.
				TcManagerOperation._StatusActive = false;
				lobjMain.Dispose();
				lobjServer.Kill();
			}
		}

		/// <summary>Starts the profile server on a free port over a data folder where user ann (password pw) subscribes
		/// every profile listed, each with a three-byte archive of the given name, and points the program at it.</summary>
		static Process Serve(string tstrData, string tstrProfiles, string tstrArchive)
		{
			Directory.CreateDirectory(tstrData);
			string lstrIds = "";
			// TrimEnd drops the final newline; without it the last split line would be empty and
			// larFields[4] would throw.
			foreach (string lstrLine in tstrProfiles.TrimEnd('\n').Split('\n'))
			{
				string[] larFields = lstrLine.Split('\t');
				lstrIds += larFields[0] + ",";
				File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(tstrData, larFields[4])).FullName, tstrArchive), new byte[] { 1, 2, 3 });
			}
			// For the second test this writes "ann\tpw\tOTHER,DEMO-0001".
			File.WriteAllText(Path.Combine(tstrData, "users.txt"), "ann\tpw\t" + lstrIds.TrimEnd(',') + "\n");
			File.WriteAllText(Path.Combine(tstrData, "profiles.txt"), tstrProfiles);
			// Port 0 lets the system pick a free port, and the listener is stopped again so the
			// server can bind to it.
			TcpListener lobjFree = new TcpListener(IPAddress.Loopback, 0);
			lobjFree.Start();
			int lintPort = ((IPEndPoint)lobjFree.LocalEndpoint).Port;
			lobjFree.Stop();
			Process lobjServer = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileServer.exe"),
				lintPort + " \"" + tstrData + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			lobjServer.StandardOutput.ReadLine();	// the server's "listening" line
			TcHandlerStatus.Instance()._WebStatus = new TcStoreWebStatus { _BaseUrl = "http://127.0.0.1:" + lintPort + "/" };
			return lobjServer;
		}
	}
}
