// Stand-in of android.content.res.AssetManager (Mono.Android): opens files of the app's Assets folder.
using System.IO;

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        private readonly string _directory;

        internal AssetManager(string directory)
        {
            _directory = directory;
        }

        public Stream Open(string fileName)
        {
            var path = _directory == null ? null : Path.Combine(_directory, fileName);
            if (path == null || !File.Exists(path))
            {
                // Mono.Android throws Java.IO.FileNotFoundException here; this stub throws
                // System.IO.FileNotFoundException, which catch clauses for the Java type miss.
                throw new FileNotFoundException(fileName);
            }
            return File.OpenRead(path);
        }

        public string[] List(string path)
        {
            var directory = _directory == null ? null : Path.Combine(_directory, path);
            if (directory == null || !Directory.Exists(directory))
            {
                return new string[0];
            }
            return System.Array.ConvertAll(Directory.GetFileSystemEntries(directory), Path.GetFileName);
        }
    }
}
