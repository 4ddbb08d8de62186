// Stands in for the profile server ("ManGo server") whose three SOAP web services the program calls
// through its proxies: UserAdminService.tcSignIn, ContentDeliverService.tcRequestToGetSubscribedProfileList
// and .tcIsVersionUptoDate, ContentAuthorService.tcRequestToSynchronizeMyProfileFromManGo and
// .tcRequestToSynchronizeUpdatedProfileToManGo (document/literal, namespace http://tempuri.org/).
// Usage: ProfileServer.exe <port> <data folder>; it listens on http://127.0.0.1:<port>/ and answers
// from plain files in the data folder:
//   users.txt     one line per user: name TAB password TAB subscribed profile ids, comma separated
//   profiles.txt  one line per profile: id TAB master id TAB author TAB version TAB location
//   <location>/   folder (relative to the data folder) holding the profile's one archive <name>.tpl;
//                 its file name gives the profile name, its write time the last updated date;
//                 an upload must name this location.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;

static class ProfileServer
{
	const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
	const string Ns = "http://tempuri.org/";
	static string lstrData;

	static void Main(string[] args)
	{
		if (args.Length != 2)
		{
			Console.Error.WriteLine("usage: ProfileServer.exe <port> <data folder>");
			Environment.Exit(2);
		}
		lstrData = Path.GetFullPath(args[1]);
		HttpListener lobjListener = new HttpListener();
		lobjListener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
		lobjListener.Start();
		Console.WriteLine("ProfileServer listening on http://127.0.0.1:" + args[0] + "/ with data in " + lstrData);
		while (true)
		{
			HttpListenerContext lobjContext = lobjListener.GetContext();
			try { tcAnswer(lobjContext); }
			catch (Exception e) { Console.Error.WriteLine(e); }
			finally { lobjContext.Response.Close(); }
		}
	}

	// Reads the call from the SOAP body and writes its response element, or a fault.
	static void tcAnswer(HttpListenerContext tobjContext)
	{
		XmlDocument lobjRequest = new XmlDocument();
		lobjRequest.Load(tobjContext.Request.InputStream);
		XmlNamespaceManager lobjNs = new XmlNamespaceManager(lobjRequest.NameTable);
		lobjNs.AddNamespace("soap", Soap);
		XmlElement lobjCall = lobjRequest.SelectSingleNode("/soap:Envelope/soap:Body/*", lobjNs) as XmlElement;
		Dictionary<string, string> ldicArgs = new Dictionary<string, string>();
		if (lobjCall != null)
			foreach (XmlElement lobjArg in lobjCall.ChildNodes.OfType<XmlElement>())
				ldicArgs[lobjArg.LocalName] = lobjArg.InnerText;
		string lstrMethod = lobjCall == null ? "" : lobjCall.LocalName;
		Console.WriteLine(lstrMethod + " " + string.Join(", ", ldicArgs.Where(a => a.Key != "zipData").Select(a => a.Key + "=" + a.Value)));

		Action<XmlWriter> lobjResult;
		try
		{
			lobjResult = tcCall(lstrMethod, ldicArgs);
		}
		catch (Exception e)
		{
			tcWrite(tobjContext, 500, w =>
			{
				w.WriteStartElement("soap", "Fault", Soap);
				w.WriteElementString("faultcode", "soap:Client");
				w.WriteElementString("faultstring", e.Message);
				w.WriteEndElement();
			});
			return;
		}
		tcWrite(tobjContext, 200, w =>
		{
			w.WriteStartElement(lstrMethod + "Response", Ns);
			lobjResult?.Invoke(w);
			w.WriteEndElement();
		});
	}

	static Action<XmlWriter> tcCall(string tstrMethod, Dictionary<string, string> tdicArgs)
	{
		string tcArg(string n) => tdicArgs.TryGetValue(n, out string v) ? v : "";
		switch (tstrMethod)
		{
			case "tcSignIn":
			{
				string[] larUser = tcFindUser(tcArg("userName"));
				string lstrStatus = larUser == null ? "NONEXISTINGUSER"
					: larUser[1] == tcArg("password") ? "VALIDATIONSUCCESSFULL" : "INVALIDCREDENTIALS";
				return w => w.WriteElementString("tcSignInResult", Ns, lstrStatus);
			}
			case "tcRequestToGetSubscribedProfileList":
			{
				string[] larUser = tcFindUser(tcArg("userId"));
				if (larUser == null)
					return null;	// no result element: the proxy returns null
				List<string[]> lstProfiles = tcSubscribed(larUser).Where(p => tcArchive(p) != null).ToList();
				return w =>
				{
					w.WriteStartElement("tcRequestToGetSubscribedProfileListResult", Ns);
					foreach (string[] p in lstProfiles)
					{
						string lstrArchive = tcArchive(p);
						w.WriteStartElement("Profile", Ns);
						w.WriteElementString("ProfileId", Ns, p[0]);
						w.WriteElementString("ProfileName", Ns, Path.GetFileNameWithoutExtension(lstrArchive));
						w.WriteElementString("ProfileAuthor", Ns, p[2]);
						w.WriteElementString("ProfileLastUpdatedDate", Ns, XmlConvert.ToString(File.GetLastWriteTime(lstrArchive), XmlDateTimeSerializationMode.Local));
						w.WriteElementString("ProfileVersion", Ns, p[3]);
						w.WriteElementString("ProfileLocation", Ns, p[4]);
						w.WriteEndElement();
					}
					w.WriteEndElement();
				};
			}
			case "tcIsVersionUptoDate":
			{
				// A master id the server does not hold has nothing newer.
				string[] larProfile = tcProfiles().FirstOrDefault(p => p[1] == tcArg("masterId"));
				bool lbolUpToDate = larProfile == null || int.Parse(tcArg("version")) >= int.Parse(larProfile[3]);
				return w => w.WriteElementString("tcIsVersionUptoDateResult", Ns, XmlConvert.ToString(lbolUpToDate));
			}
			case "tcRequestToSynchronizeMyProfileFromManGo":
			{
				// The proxy's caller reads an empty name as "nothing came back".
				string[] larUser = tcFindUser(tcArg("userId"));
				string[] larProfile = larUser == null ? null : tcSubscribed(larUser).FirstOrDefault(p => p[0] == tcArg("profileId"));
				string lstrArchive = larProfile == null ? null : tcArchive(larProfile);
				return w =>
				{
					w.WriteStartElement("tcRequestToSynchronizeMyProfileFromManGoResult", Ns);
					w.WriteElementString("Name", Ns, lstrArchive == null ? "" : Path.GetFileName(lstrArchive));
					if (lstrArchive != null)
						w.WriteElementString("FileContent", Ns, Convert.ToBase64String(File.ReadAllBytes(lstrArchive)));
					w.WriteEndElement();
				};
			}
			case "tcRequestToSynchronizeUpdatedProfileToManGo":
			{
				string[] larUser = tcFindUser(tcArg("userId")) ?? throw new Exception("unknown user " + tcArg("userId"));
				string[] larProfile = tcSubscribed(larUser).FirstOrDefault(p => p[0] == tcArg("profileId"))
					?? throw new Exception("profile " + tcArg("profileId") + " is not subscribed by " + tcArg("userId"));
				if (tcArg("location") != larProfile[4])
					throw new Exception("profile " + larProfile[0] + " is kept at " + larProfile[4] + ", not at " + tcArg("location"));
				string lstrName = tcArg("profileName");
				if (lstrName != Path.GetFileName(lstrName) || !lstrName.EndsWith(".tpl", StringComparison.OrdinalIgnoreCase))
					throw new Exception("bad archive name " + lstrName);
				byte[] larData = Convert.FromBase64String(tcArg("zipData"));
				string lstrFolder = Path.Combine(lstrData, larProfile[4]);
				Directory.CreateDirectory(lstrFolder);
				foreach (string lstrOld in Directory.GetFiles(lstrFolder, "*.tpl"))
					File.Delete(lstrOld);
				File.WriteAllBytes(Path.Combine(lstrFolder, lstrName), larData);
				return null;
			}
			default:
				throw new Exception("unknown call " + tstrMethod);
		}
	}

	static IEnumerable<string[]> tcLines(string tstrFile) =>
		File.ReadAllLines(Path.Combine(lstrData, tstrFile)).Where(l => l.Trim() != "").Select(l => l.Split('\t'));

	static string[] tcFindUser(string tstrName) => tcLines("users.txt").FirstOrDefault(u => u[0] == tstrName);

	static IEnumerable<string[]> tcProfiles() => tcLines("profiles.txt");

	static IEnumerable<string[]> tcSubscribed(string[] tarUser)
	{
		string[] larIds = tarUser.Length > 2 ? tarUser[2].Split(',').Select(s => s.Trim()).ToArray() : new string[0];
		return tcProfiles().Where(p => larIds.Contains(p[0]));
	}

	static string tcArchive(string[] tarProfile)
	{
		string lstrFolder = Path.Combine(lstrData, tarProfile[4]);
		return Directory.Exists(lstrFolder) ? Directory.GetFiles(lstrFolder, "*.tpl").FirstOrDefault() : null;
	}

	static void tcWrite(HttpListenerContext tobjContext, int tintStatus, Action<XmlWriter> tobjBody)
	{
		tobjContext.Response.StatusCode = tintStatus;
		tobjContext.Response.ContentType = "text/xml; charset=utf-8";
		MemoryStream lobjBuffer = new MemoryStream();
		using (XmlWriter w = XmlWriter.Create(lobjBuffer, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
		{
			w.WriteStartElement("soap", "Envelope", Soap);
			w.WriteStartElement("soap", "Body", Soap);
			tobjBody(w);
			w.WriteEndElement();
			w.WriteEndElement();
		}
		tobjContext.Response.ContentLength64 = lobjBuffer.Length;
		tobjContext.Response.OutputStream.Write(lobjBuffer.GetBuffer(), 0, (int)lobjBuffer.Length);
	}
}
