/*
 * Packs a folder tree into a zip archive, extracts archives back to disk, and lists everything
 * under a folder. The public ZipDirectory adds the top-level files itself, then calls the private
 * ZipDirectory overload for each subfolder. That overload recurses and calls ZipFile for each
 * file. All of them share one ZipOutputStream and the static basePath, which turns absolute paths
 * into entry names. Unzip walks the archive entries and keeps only those that IsInsideFolder
 * places under the target folder. GetFilesRecursive works on its own.
 */
using PELTELOR.ElreVia.Compression.Checksums;
using PELTELOR.ElreVia.Compression.Zip; 
using PELTELOR.ElreVia.Compression.Zip.Compression; 
using System;
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.FdtIntegration
{
   public static class ZipUtil
   {
      /// <summary>
      /// Holds the source folder of the latest public ZipDirectory call as it was passed, before
      /// any trailing backslash is added. The recursive overload strips it from full paths to build
      /// entry names, and every caller shares it.
      /// </summary>
      private static string basePath = ""; 
      
      /// <summary>
      /// Returns true only if the source folder exists and no exception or failed subfolder
      /// occurred. The target file is created only when the source folder exists.
      /// </summary>
      public  static bool ZipDirectory(string SourcePath, string targetFile, bool overwriteexisting)
      {
         basePath = SourcePath;
         bool result = false;
         ZipOutputStream zipOutputStream = null;

         try
         {          
            // A trailing backslash lets file names be appended directly, so C:\src becomes
            // C:\src\.
            SourcePath =  (SourcePath.EndsWith("\\")? SourcePath : SourcePath +"\\");

            if (Directory.Exists(SourcePath))
            {
               // Set before the loops, so a failed subfolder or an exception reaching the catch
               // gives false; a missing source folder leaves false.
               result = true;
               int ziplevel = 6;
         
               Crc32 crc32 = new Crc32();
               zipOutputStream = new ZipOutputStream(File.Create(targetFile));
               zipOutputStream.SetLevel(ziplevel);

               foreach (string fileName in Directory.GetFiles(SourcePath))
               {
                  FileInfo fileInfo = new FileInfo(fileName);
                  ZipFile(zipOutputStream,SourcePath + fileInfo.Name, fileInfo.Name);
               }

               string dirName;
               foreach (string s in Directory.GetDirectories(SourcePath))
               {
                  DirectoryInfo directoryInfo = new DirectoryInfo(s);              
                  // Strips basePath from the full path, so with basePath C:\src the folder
                  // C:\src\a gets the name \a.
                  dirName = s.Replace(basePath, "");       
                  if (!ZipDirectory(zipOutputStream, s, dirName))
                  {
                     result = false;
                  }                      
               }  
            }
         }
         catch
         {
            result = false;
         }
         finally
         {
            if (zipOutputStream != null)
            {
               // Finish writes the archive's central directory before Close. It runs whether or
               // not an exception occurred, once the stream was created.
               zipOutputStream.Finish();
               zipOutputStream.Close();
            }
         }

         return result;
      }

      /// <summary>
      /// Adds a folder's files and subfolders to the shared stream, recursing depth-first. Returns
      /// false if this folder or any nested one threw. An exception from ZipFile ends this folder's
      /// loops, so its remaining items are not added.
      /// </summary>
      private static bool  ZipDirectory(ZipOutputStream stream, string SourcePath,string entryName)
      {
         bool result = false;
       
         try
         {
            SourcePath = (SourcePath.EndsWith("\\") ? SourcePath : SourcePath + "\\");
            result = true;

            int totalCount = 0;    
            if (Directory.Exists(SourcePath))
            {
               string fileName;
               foreach (string file in Directory.GetFiles(SourcePath))
               {
                  totalCount++;
                  FileInfo fileInfo = new FileInfo(file);
                  // The entry name is the path relative to basePath, so C:\src\a\x.txt becomes
                  // \a\x.txt.
                  fileName = file.Replace(basePath, "");
                  ZipFile(stream, file,fileName);
                  
               }
               string dirName;
               foreach (string files in Directory.GetDirectories(SourcePath))
               {
                  totalCount++;
                  DirectoryInfo directoryInfo = new DirectoryInfo(files);
                  dirName = files.Replace(basePath, "");

                  if (!ZipDirectory(stream, files, dirName))
                  {
                     result = false;
                  }
               }              
               // A folder with no files and no subfolders would otherwise leave nothing in the
               // archive, so an entry ending in / records it, for example \a/.
               if(totalCount==0)
               {
                  ZipEntry entry = new ZipEntry(entryName + "/");
                  stream.PutNextEntry(entry);               
               }
            }
         }
         catch
         {
            result = false;
         }

         return result;
      }

      /// <summary>
      /// Reads the whole file into memory so the entry's size and CRC-32 can be set before
      /// PutNextEntry. Exceptions are not caught here and reach the caller's catch.
      /// </summary>
      private static void  ZipFile(ZipOutputStream stream, string fileName, string entryName)
      {
         Crc32 crc32 = new Crc32();

         FileStream fs = null;
         try
         {
            fs = File.OpenRead(fileName);
            byte[] buffers = new byte[fs.Length];
            fs.Read(buffers, 0, buffers.Length);
            ZipEntry entry = new ZipEntry(entryName);
            entry.DateTime = System.IO.File.GetLastWriteTime(fileName);

            entry.Size = fs.Length;
            crc32.Reset();
            crc32.Update(buffers);
            entry.Crc = crc32.Value;
            stream.PutNextEntry(entry);
            stream.Write(buffers, 0, buffers.Length);

         }
         finally
         {
            if (fs != null)
            {
               fs.Close();
            }
         }
      }
      /// <summary>
      /// Extracts each entry of sourceFile below targetDir and creates folders as needed.
      /// File.Create replaces any existing file with the same name.
      /// </summary>
      internal static void Unzip(string sourceFile, string targetDir)
      {
         byte[] buffer = new byte[65536];
         if (!Directory.Exists(targetDir))
         {
            Directory.CreateDirectory(targetDir);
         }

         FileStream fileStreamIn=null;
          try
         {

            fileStreamIn = File.Open(sourceFile, FileMode.Open, FileAccess.Read);

            ZipFile zf = new ZipFile(fileStreamIn);
            foreach (ZipEntry theEntry in zf)
            {
               Stream zipStream = zf.GetInputStream(theEntry);
               string folderPath = targetDir + "\\" + theEntry.Name;
                // Removes a space that directly follows a backslash, so out\ a.txt becomes
                // out\a.txt.
                folderPath=folderPath.Replace("\\ ","\\");
               // Entries whose path resolves outside targetDir, such as names containing ..\, are
               // skipped and never written.
               if (!IsInsideFolder(folderPath, targetDir))
               {
                  continue;
               }
               string directoryName = Path.GetDirectoryName(folderPath);

               // This also handles directory entries. For a/ the path ends in a separator, so
               // GetDirectoryName returns the folder itself and it is created here.
               if (!Directory.Exists(directoryName))
               {
                  Directory.CreateDirectory(directoryName);
               }
               if (theEntry.IsDirectory == false)
               {
                  FileStream fileStreamOut = null;
                  {
                     fileStreamOut = File.Create(folderPath);
                     if (fileStreamOut != null)
                        while (true)
                        {
                           // Copies in 64 KB chunks until Read returns 0 at the end of the entry.
                           int size = zipStream.Read(buffer, 0, buffer.Length);
                           if (size > 0)
                           {
                             fileStreamOut.Write(buffer, 0, size);
                           }
                           else
                           {
                              break;
                           }
                        }
                  }
                  fileStreamOut.Close();
               }
            }
         }
         finally
         {
            if (fileStreamIn != null)
            {
               fileStreamIn.Close();
            }
         }

      }

      /// <summary>
      /// Compares full paths case-insensitively, with trailing separators trimmed. A separator must
      /// follow the folder prefix, so C:\out2\f is not inside C:\out, while C:\out itself counts.
      /// </summary>
      private static bool IsInsideFolder(string path, string folder)
      {
         string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
         string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
         return string.Equals(fullPath, fullFolder, StringComparison.OrdinalIgnoreCase)
            || fullPath.StartsWith(fullFolder + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
      }

      #region GetFilesRecursive
      /// <summary>
      /// Returns all files & folder under specified directory
      /// </summary>
      /// <param name="b">Base directory</param>
      /// <returns>List of files</returns>
      public static List<string> GetFilesRecursive(string b)
      {
         // Walks folders with an explicit stack, so the traversal is depth-first and the
         // last-pushed subfolder is visited first. Each folder's entries include its subfolders,
         // so the result lists folders as well as files, but not the base folder itself.
         List<string> result = new List<string>();
         Stack<string> stack = new Stack<string>();

         stack.Push(b);

         while (stack.Count > 0)
         {
            string dir = stack.Pop();

            // A folder that cannot be read is skipped silently, together with everything below it.
            try
            {
               result.AddRange(Directory.GetFileSystemEntries(dir, "*.*"));
               foreach (string dn in Directory.GetDirectories(dir))
               {
                  stack.Push(dn);
               }
            }
            catch
            {
            }
         }

         return result;
      }
      #endregion

   }
}
