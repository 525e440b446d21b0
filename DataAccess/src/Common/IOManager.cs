using System.IO;

namespace Common
{
    /// <summary>
    /// File system calls of the run: copying inputs and making or removing output folders.
    /// </summary>
    public static class IOManager
    {
        public static void CopyFile(string source, string destination)
        {
            File.Copy(source, destination, true);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static void DeleteDirectory(string path)
        {
            Directory.Delete(path, true);
        }
    }
}
