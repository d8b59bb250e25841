using System.IO;
using System.Windows.Forms;

namespace NL
{
    static class Utils
    {
        /// <summary>
        /// The folder of the network files and the config, ending with a separator; it is created
        /// when missing.
        /// </summary>
        public static string GetDataPath()
        {
            Directory.CreateDirectory(DataPath());
            return DataPath();
        }

        /// <summary>
        /// Whether the data folder exists; nothing is created.
        /// </summary>
        public static bool CheckDataPath()
        {
            return Directory.Exists(DataPath());
        }

        private static string DataPath()
        {
            return Path.Combine(Application.UserAppDataPath, "NeuroLab") + Path.DirectorySeparatorChar;
        }
    }
}
