using System.IO;

namespace MileLio
{
    public static class RunOnlyOne
    {
        // Held while the program runs: a second copy can neither open nor lock the file
        private static FileStream lockFile;

        public static bool ChekRunProgramm(string name)
        {
            try
            {
                FileStream file = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                file.Lock(0, 1);
                lockFile = file;
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
