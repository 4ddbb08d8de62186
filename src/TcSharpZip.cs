using System;
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace ALVAZA
{
	/// <summary>
	/// Packs folders into .tml, .zip or .tpl archives and unpacks them. Every public method reports
	/// failure through its return value and never throws.
	/// </summary>
	public class TcSharpZip
	{
		public TcSharpZip()
		{
		}

		/// <summary>
		/// Checks that an archive entry name stays below the folder it is unpacked into.
		/// </summary>
		private static bool tcIsRelativeEntryName(string tstrEntryName)
		{
			// Both slash styles are treated as separators, so "a/../b" is caught the same way as
			// "a\..\b".
			string lstrName = tstrEntryName.Replace('/', '\\');
			// A colon allows a drive or stream path, and a leading double backslash is a network
			// path; both would land outside the target folder.
			if (lstrName.IndexOf(':') >= 0 || lstrName.StartsWith(@"\\"))
				return false;
			foreach (string lstrPart in lstrName.Split('\\'))
			{
				// Any part of two or more characters made only of dots and spaces, such as "..",
				// is rejected. A single "." is still allowed.
				if (lstrPart.Length > 1 && lstrPart.Trim('.', ' ').Length == 0)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Handy utility function, compress all files within a specified directory.
		/// </summary>
		/// <param name="lstrCompressWhatDir">FilePath of the files that are to be compressed. </param>
		/// <param name="lstrCompressToFile">FilePath to create new ZIP file.</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool TcZipMarkupDirectory(string lstrCompressWhatDir,string lstrCompressToFile)
		{
			try
			{
				string[] lstrFileNames=Directory.GetFiles(lstrCompressWhatDir);
				string lstrResourceDir = lstrCompressWhatDir + @"\Resource";
			
				string[] lstrResources = null;
				if(Directory.Exists(lstrResourceDir))
					lstrResources=Directory.GetFiles(lstrCompressWhatDir + @"\Resource");
			
				// Root files are copied into the combined array first. The index test below uses
				// lintFileNamesCount to tell which entries belong under Resource.
				int lintFileNamesCount = lstrFileNames.Length;
				int lintResourcesCount = 0;
				if(lstrResources != null)
					lintResourcesCount = lstrResources.Length;
				int lintNoOfFiles = lintFileNamesCount + lintResourcesCount;

				string[] lstrUntiedFileNames = new string[lintNoOfFiles];
				int lintCount = 0;
				for(int i=0;i<lintFileNamesCount;i++)//Add File Names To The Array
				{
					lstrUntiedFileNames[lintCount] = lstrFileNames[i];
					lintCount++;
				}

				if(lstrResources != null) //Add Resources Names To The Array
				{
					for(int i=0;i<lintResourcesCount;i++)
					{
						lstrUntiedFileNames[lintCount] = lstrResources[i];
						lintCount++;
					}
				}

				Crc32 lobjCrc32 = new Crc32();
				// The extension is always appended, so the caller passes the path without it.
				ZipOutputStream lobjZipOutputStream = new ZipOutputStream(File.Create(lstrCompressToFile + ".tml"));

				lobjZipOutputStream.SetLevel(6); // 0 - store only to 9 - means best compression

				// Compress the files
				for(int lintIndex=0;lintIndex<lintNoOfFiles;lintIndex++)
				{
					string file = lstrUntiedFileNames[lintIndex];
					FileStream fs = File.OpenRead(file);

					// Preallocate a buffer and read the file into it...			
					byte[] buffer = new byte[fs.Length];
					// A single Read is trusted to fill the whole buffer. That holds for local
					// files, but a file over 2 GB cannot be allocated.
					fs.Read(buffer, 0, buffer.Length);

					DirectoryInfo lobjDirinfo = new DirectoryInfo(file);
					ZipEntry lobjEntry;
					// Setup the entry data as required.			
					if(lintIndex < lintFileNamesCount)
						lobjEntry = new ZipEntry(lobjDirinfo.Name);
					else
						lobjEntry = new ZipEntry(@"Resource\" + lobjDirinfo.Name);
			
					// Every entry is stamped with the current time instead of the file's own time.
					lobjEntry.DateTime = DateTime.Now;			
					lobjEntry.Size = fs.Length;

					fs.Close();
			
					// Size and Crc are set before PutNextEntry so the entry header carries them.
					lobjCrc32.Reset();
					lobjCrc32.Update(buffer);
					lobjEntry.Crc = lobjCrc32.Value;

					// Put the new znry.		
					lobjZipOutputStream.PutNextEntry(lobjEntry);
			
					// Now write out the data for this entry.
					// Note: In some more complex usages it is benificial to use 
					//       a fixed size data buffer rather than one the same size
					//       as the entrie as this avoids over zelous memory allocation.		
					lobjZipOutputStream.Write(buffer, 0, buffer.Length);
		
				}

				// Finish writes the central directory. Without it the archive cannot be read.
				lobjZipOutputStream.Finish();
				lobjZipOutputStream.Close();
				return true;
			}
			catch(Exception)
			{
				// On failure the output stream stays open and a partial archive may be left on
				// disk.
				return false;
			}
		}

		/// <summary>
		/// Handy utility function, compress all files within a specified directory.
		/// This function does not compress resource within this directory
		/// </summary>
		/// <param name="lstrCompressWhatDir">FilePath of the files that are to be compressed. </param>
		/// <param name="lstrCompressToFile">FilePath to create new ZIP file.</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool TcZipDirectory(string lstrCompressWhatDir,string lstrCompressToFile)
		{
			try
			{
				string[] lstrFileNames=Directory.GetFiles(lstrCompressWhatDir);
				
				Crc32 lobjCrc32 = new Crc32();
				ZipOutputStream lobjZipOutputStream = new ZipOutputStream(File.Create(lstrCompressToFile + ".zip"));

				lobjZipOutputStream.SetLevel(6); // 0 - store only to 9 - means best compression

				// Compress the files
				foreach (string file in lstrFileNames)
				{
					FileStream fs = File.OpenRead(file);
			
					// Preallocate a buffer and read the file into it...			
					byte[] buffer = new byte[fs.Length];
					fs.Read(buffer, 0, buffer.Length);

					DirectoryInfo lobjDirinfo = new DirectoryInfo(file);

					// Setup the entry data as required.			
					ZipEntry lobjEntry = new ZipEntry(lobjDirinfo.Name );
			
					lobjEntry.DateTime = DateTime.Now;			
					lobjEntry.Size = fs.Length;

					fs.Close();
			
					lobjCrc32.Reset();
					lobjCrc32.Update(buffer);
					lobjEntry.Crc = lobjCrc32.Value;

					// Put the new znry.		
					lobjZipOutputStream.PutNextEntry(lobjEntry);
			
					// Now write out the data for this entry.
					// Note: In some more complex usages it is benificial to use 
					//       a fixed size data buffer rather than one the same size
					//       as the entrie as this avoids over zelous memory allocation.		
					lobjZipOutputStream.Write(buffer, 0, buffer.Length);
		
				}

				lobjZipOutputStream.Finish();
				lobjZipOutputStream.Close();
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Use this function if you need to recurse files from directories and subdirectories.
		/// Files of the directory, its subdirectories and their subdirectories are collected.
		/// </summary>
		/// <param name="lstrCompressWhatDir">The directory to collect files from.</param>
		/// <returns>string[]</returns>
		private string[] tcGetProfileFiles(string lstrCompressWhatDir)
		{
			//Array list was used because we cant use string[] arrayOfFolders=Directory.GetFiles()
			//when we need to recursivly retrive files of folders.

			System.Collections.ArrayList lstrFileList = new System.Collections.ArrayList();
			lstrFileList.AddRange(Directory.GetFiles(lstrCompressWhatDir));
			string[] lstrFolders = Directory.GetDirectories(lstrCompressWhatDir);			
			for(int i=0;i<lstrFolders.Length;i++)
			{
				lstrFileList.AddRange(Directory.GetFiles(lstrFolders[i]));
				string[] lstrSubFolders = Directory.GetDirectories(lstrFolders[i]);
				if(lstrSubFolders.Length>0)
				{
					for(int j=0;j<lstrSubFolders.Length;j++)
						lstrFileList.AddRange(Directory.GetFiles(lstrSubFolders[j]));
				}
			}
			return (string[])lstrFileList.ToArray(typeof(string));
		}

		/// <summary>
		/// Handy utility function to compress all files in profile Directory
		/// </summary>
		/// <param name="lstrCompressWhatDir">The dir of the files that are to be compressed.</param>
		/// <param name="lstrCompressToFile">The path name of the zip file.</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool tcZipProfile(string lstrCompressWhatDir,string lstrCompressToFile)
		{

			try
			{
				string[] lstrFileNames = tcGetProfileFiles(lstrCompressWhatDir);

				Crc32 lobjCrc32 = new Crc32();
				ZipOutputStream lobjZipOutputStream = new ZipOutputStream(File.Create(lstrCompressToFile + ".tpl"));

				lobjZipOutputStream.SetLevel(6); // 0 - store only to 9 - means best compression

				// Compress the files
				foreach (string file in lstrFileNames)
				{
					FileStream fs = File.OpenRead(file);
			
					// Preallocate a buffer and read the file into it...			
					byte[] buffer = new byte[fs.Length];
					fs.Read(buffer, 0, buffer.Length);

					DirectoryInfo lobjDirinfo = new DirectoryInfo(file);
					ZipEntry lobjEntry;
					// Setup the entry data as required.			
					// Entry names start at the profile folder's own name, wherever that folder lies.
					lobjEntry = new ZipEntry(lobjDirinfo.FullName.Replace(new DirectoryInfo(lstrCompressWhatDir).Parent.FullName,"") );
			
					lobjEntry.DateTime = DateTime.Now;			
					lobjEntry.Size = fs.Length;

					fs.Close();
			
					lobjCrc32.Reset();
					lobjCrc32.Update(buffer);
					lobjEntry.Crc = lobjCrc32.Value;

					// Put the new znry.		
					lobjZipOutputStream.PutNextEntry(lobjEntry);
			
					// Now write out the data for this entry.
					// Note: In some more complex usages it is benificial to use 
					//       a fixed size data buffer rather than one the same size
					//       as the entrie as this avoids over zelous memory allocation.		
					lobjZipOutputStream.Write(buffer, 0, buffer.Length);
		
				}

				lobjZipOutputStream.Finish();
				lobjZipOutputStream.Close();
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Handy utility fuction to unzip a tpl file into the path specified.
		/// </summary>
		/// <param name="tstrFileName">The archive to unzip.</param>
		/// <param name="tstrDir">The directory to unzip into.</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool tcUnzipProfile(string tstrFileName,string tstrDir)
		{
			try
			{
				ZipInputStream z = new  ZipInputStream(File.OpenRead( tstrFileName ));

				ZipEntry theEntry;
				while ((theEntry = z.GetNextEntry())!=null)
				{
					Console.WriteLine( theEntry.Name );

					// Entries whose names could escape tstrDir are skipped silently, and unpacking
					// still counts as a success.
					if (!tcIsRelativeEntryName(theEntry.Name))
						continue;
 
					string directoryName = tstrDir + Path.GetDirectoryName( theEntry.Name );
					string fileName      = tstrDir + Path.GetFileName( theEntry.Name );
 
					Directory.CreateDirectory( directoryName );

					// Directory entries only create their folder; only real files get content
					// written.
					if (fileName != String.Empty && !theEntry.IsDirectory)
					{
						// open output stream for writing
						FileStream streamWriter = File.Create(tstrDir + theEntry.Name );
 
						int size         = 2048;
						byte[] data      = new byte[2048];
						while (true) 
						{
							// A Read returning 0 marks the end of the current entry, not of the
							// whole archive.
							size = z.Read(data, 0, data.Length);
							if (size > 0) 
							{
								streamWriter.Write(data, 0, size);
							} 
							else 
							{
								break;
							}
						}
						streamWriter.Close();
					}
				}
				z.Close();
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Handy utility fuction to unzip a file into the Temp folder
		/// </summary>
		/// <param name="filePath">The archive to unzip.</param>
		/// <returns>The path of the top level file, or null on failure.</returns>
		public string tcUnZipFile(string filePath)
		{
			try
			{
				ZipInputStream z = new  ZipInputStream(File.OpenRead(filePath));

				ZipEntry theEntry;
				string tstrMarkFile = "";
				while ((theEntry = z.GetNextEntry())!=null)
				{
					if (!tcIsRelativeEntryName(theEntry.Name))
						continue;

					string directoryName = Path.GetDirectoryName( theEntry.Name );
					string fileName      = Path.GetFileName( theEntry.Name );
					if(directoryName=="")
					{
						// If the archive has several root-level files, the last one wins.
						tstrMarkFile = @".\Temp\" + fileName;
						directoryName  = "Temp";
					}
					else
					{
					directoryName = @".\Temp\" + directoryName;
					}
 				
					Directory.CreateDirectory( directoryName );
					
						if (theEntry.IsDirectory)
							continue;
						// open output stream for writing
						FileStream streamWriter = File.Create(@".\Temp\" + theEntry.Name );
 
						int size         = 2048;
						byte[] data      = new byte[2048];
						while (true) 
						{
							size = z.Read(data, 0, data.Length);
							if (size > 0) 
							{
								streamWriter.Write(data, 0, size);
							} 
							else 
							{
								break;
							}
						}
						streamWriter.Close();
				}
				z.Close();
				return tstrMarkFile;
			}
			catch(Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Handy utility fuction to unzip a tml file into the Temp folder
		/// </summary>
		/// <param name="filePath">The archive to unzip.</param>
		/// <returns>The path of the top level file, or null on failure.</returns>
		public string tcUnZipMarkupFile(string filePath)
		{
			try
			{
				ZipInputStream z = new  ZipInputStream(File.OpenRead(filePath));
                
				ZipEntry theEntry;
				string tstrMarkFile = "";
				while ((theEntry = z.GetNextEntry())!=null)
				{
					if (!tcIsRelativeEntryName(theEntry.Name))
						continue;

					string directoryName = Path.GetDirectoryName( theEntry.Name );
					string fileName      = Path.GetFileName( theEntry.Name );
					if(directoryName=="")
					{
						tstrMarkFile = @".\Temp\" + fileName;
						directoryName  = "Temp";
					}
					else
					{
						directoryName = @".\Temp\" + directoryName;
					}
 				
					Directory.CreateDirectory( directoryName );
					
					if (theEntry.IsDirectory)
						continue;
					// open output stream for writing
					FileStream streamWriter = File.Create(@".\Temp\" + theEntry.Name );
 
					int size         = 2048;
					byte[] data      = new byte[2048];
					while (true) 
					{
						size = z.Read(data, 0, data.Length);
						if (size > 0) 
						{
							streamWriter.Write(data, 0, size);
						} 
						else 
						{
							break;
						}
					}
					streamWriter.Close();
				}
				z.Close();
				return tstrMarkFile;
			}
			catch(Exception)
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// Handy utility function, compression is performed in memory as you suck in data, and write the compressed
		/// data to tile compressToFile (We use the Deflator since its available with other compression algorithms)
		/// </summary>
		/// <param name="lstrEntry">Just a meaningful reference to file describing content</param>
		/// <param name="lstrCompressWhatFile"> This is the file you want to compress</param>
		/// <param name="lstrCompressToFile">This is the compressed file you want to create</param>
		/// <param name="CompressionLevel">CompressionLevel aka the degree of compression. 0=not at all-9=maximum</param>
		/// <param name="BlockSize">the number of bytes to read x times where x=file's length/blocksize</param>

		public bool TcZipFile(string lstrEntry,string lstrCompressWhatFile, string lstrCompressToFile, int CompressionLevel, int BlockSize)
		{
			try
			{
				//If file is non existant, throw an exception
				if(!File.Exists(lstrCompressWhatFile))
					throw new FileNotFoundException("The specified file " + lstrCompressWhatFile + " could not be found. Zipping aborderd");
			
				FileStream StreamToZip = new FileStream(lstrCompressWhatFile,FileMode.Open,FileAccess.Read);
				FileStream ZipFile = File.Create(lstrCompressToFile);
				ZipOutputStream ZipStream = new ZipOutputStream(ZipFile);
				ZipEntry ZipEntry = new ZipEntry(lstrEntry);
	
				// The level is set after PutNextEntry; the library's Deflater applies it to the
				// data written afterwards.
				ZipStream.PutNextEntry(ZipEntry);
				ZipStream.SetLevel(CompressionLevel);
	
				byte[] buffer = new byte[BlockSize];
				int sizeRead = StreamToZip.Read(buffer,0,buffer.Length);
				ZipStream.Write(buffer,0,sizeRead);	
	
				try
				{
					// The loop continues until the bytes read reach the file's length at the
					// start. A file that shrinks while being read makes Read return 0 forever.
					while(sizeRead < StreamToZip.Length) 
					{
						int blockRead = StreamToZip.Read(buffer,0,buffer.Length);
						ZipStream.Write(buffer,0,blockRead);
						sizeRead += blockRead;
					}
				}
				catch(Exception ex)
				{
					throw ex;
				}

				ZipStream.Finish();
				ZipStream.Close();
				StreamToZip.Close();
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
	}
}
