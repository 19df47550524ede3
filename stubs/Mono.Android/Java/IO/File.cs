// Stand-in for Java.IO.File of the Xamarin.Android runtime: a path on the host file system.
using System;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }

        /// <summary>
        /// A rooted child replaces the parent here, whereas Java appends it.
        /// </summary>
        public File(File parent, string child) { Path = System.IO.Path.Combine(parent?.Path ?? "", child); }

        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path);

        public bool Delete()
        {
            if (System.IO.File.Exists(Path))
                System.IO.File.Delete(Path);
            else if (System.IO.Directory.Exists(Path) && System.IO.Directory.GetFileSystemEntries(Path).Length == 0)
                System.IO.Directory.Delete(Path);
            else
                return false;
            return true;
        }
    }
}
