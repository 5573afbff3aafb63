/*
 * Converts zip data to and from base64 text for the web service. Uploads send the first entry of a
 * zip as base64, and downloads decode the service's base64 response straight to a file.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;

namespace ELLEDOR.Billing
{
    public class ZipFileManager
    {
        /// <summary>
        /// Returns a B64 encoded string of the contents of the zip.
        /// Can only handle one file.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetContentsBase64(string path)
        {
            String sContent = String.Empty;
            using(ZipInputStream s = new ZipInputStream(File.Open(path, FileMode.Open)))
            {
                // Moves to the first entry, whose data the copy below reads; the entry object
                // itself is discarded.
                s.GetNextEntry().ToString();
                MemoryStream data = new MemoryStream();

                s.CopyTo(data);

                sContent = Convert.ToBase64String(data.ToArray());
            }

            return sContent;
        }

        public static void WriteContent(string content, string path)
        {
            // An existing file is replaced. Invalid base64 throws from FromBase64String after the
            // empty file has already been created.
            if(File.Exists(path))
            {
                File.Delete(path);
            }
                using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                {
                    byte[] data = Convert.FromBase64String(content);
 
                    w.Write(data);

                }
        }

        public static void CreateZipFile(List<Stream> files, string zipPath)
        {
            using(ZipOutputStream zo = new ZipOutputStream(File.Create(zipPath)))
            {
                foreach(Stream f in files)
                {
                    
                }
            }
        }

    }
}
