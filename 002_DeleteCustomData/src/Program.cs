/*
 * Deletes the IndexV7 folder and all its contents from a fixed folder path under the executable's
 * directory, stopping quietly if any folder along that path is missing.
 */
using System.IO;
using System.Windows.Forms;


namespace DeleteCustomData
{
    class Program
    {
        static void Main(string[] args)
        {
            //工程相关
            string SourcePath = GetTargetDirectory();
            if (!Directory.Exists(SourcePath))
                return;

            string LibPath = Path.Combine(SourcePath, "我的工程库");
            if (!Directory.Exists(LibPath))
                return;

            string IndexPath = Path.Combine(LibPath, "IndexV7");
            if (!Directory.Exists(IndexPath))
                return;
            // Passing true deletes recursively; without it, a non-empty folder would throw.
            Directory.Delete(IndexPath, true);
        }
        /// <summary>
        /// Uses the executable's folder rather than the current working directory.
        /// </summary>
        private static string GetTargetDirectory()
        {
            //默认路径
            return Path.Combine(Application.StartupPath, "用户");
        }
    }
}
