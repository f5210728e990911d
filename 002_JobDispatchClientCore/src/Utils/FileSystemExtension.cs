/*
 * Provides extension checks on FileSystemInfo: whether an entry is a directory, a file, or not
 * hidden. Each check returns false for a null or missing entry. A string helper turns a name into
 * a shorter name without invalid file-name characters.
 */
using System.IO;

namespace JobDispatch.Client.Core.Utils
{
    public static class FileSystemExtension
    {
        public static bool IsDirectory(this FileSystemInfo fsi)
        {
            // http://msdn.microsoft.com/en-us/library/b3he73f3.aspx

            if ((fsi == null) || (!fsi.Exists))
            {
                return false;
            }

            // Tests only the Directory attribute bit, so other attributes such as Hidden do not
            // affect the result.
            return ((fsi.Attributes & FileAttributes.Directory) == FileAttributes.Directory);
        }

        public static bool IsFile(this FileSystemInfo fsi)
        {
            if ((fsi == null) || (!fsi.Exists))
            {
                return false;
            }

            // Any existing entry without the Directory attribute counts as a file.
            return !IsDirectory(fsi);
        }

        public static bool IsVisible(this FileSystemInfo fsi)
        {
            // http://msdn.microsoft.com/en-us/library/system.io.fileattributes.aspx
            if ((fsi == null) || (!fsi.Exists))
            {
                return false;
            }

            bool isHidden = ((fsi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);
            return (!isHidden);
        }

        public static string CleanFileName(this string fileName)
        {
            string result = fileName;
            // Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(fileName))
            {
                string trimmed = fileName.Trim();
                // The name is trimmed, cut to at most 127 characters, and only then stripped of
                // invalid characters, so the result can be shorter than 127. For example, "
                // a/b.txt " becomes "ab.txt".
                int length = trimmed.Length > 127 ? 127 : trimmed.Length;
                result = string.Join("", trimmed.Substring(0, length).Split(Path.GetInvalidFileNameChars()));
            }

            return result;
        }
    }
}
