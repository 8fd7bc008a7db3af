using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace elbelia.common
{
    public static class Zipping
    {
        /// <summary>
        /// The zip's file entries, each as its name and its XML text.
        /// </summary>
        public static List<KeyValuePair<string, string>> zip2XmlNew(byte[] zipped)
        {
            var list = new List<KeyValuePair<string, string>>();
            using (var zip = new ZipFile(new MemoryStream(zipped)))
            {
                foreach (ZipEntry entry in zip)
                {
                    if (!entry.IsFile) continue;
                    using (var reader = new StreamReader(zip.GetInputStream(entry), Encoding.UTF8, true))
                    {
                        list.Add(new KeyValuePair<string, string>(entry.Name, reader.ReadToEnd()));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Writes the files into a new zip at zipPath, each under its own file name.
        /// </summary>
        public static void AddFilesToZip(List<string> files, string zipPath)
        {
            using (var output = new ZipOutputStream(File.Create(zipPath)))
            {
                foreach (var file in files)
                {
                    output.PutNextEntry(new ZipEntry(Path.GetFileName(file)) { DateTime = File.GetLastWriteTime(file) });
                    var bytes = File.ReadAllBytes(file);
                    output.Write(bytes, 0, bytes.Length);
                    output.CloseEntry();
                }
            }
        }
    }
}
