using System;
using System.IO;

namespace MathEquals.Droid
{
    public class FileAccessHelper
    {
        public FileAccessHelper()
        {
        }

        /// <summary>
        /// Returns filename joined onto the app's MyDocuments folder; the file itself is not
        /// created or checked here.
        /// </summary>
        public static string GetLocalFilePath(string filename)
        {
            // Gets and returns the local path of the file so that we can use in DB connection. Also asigns file to the documents folder.
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            return Path.Combine(path, filename);
        }
    }
}
