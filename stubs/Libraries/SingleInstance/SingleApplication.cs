// Replacement of the SingleInstance library (no package registry serves it): runs the main form
// of the first instance of a program; a second instance of the same program ends at once. The
// instance holds a lock on a file in the temporary folder while its form runs (a file lock, as
// Mono's named mutexes do not reach other processes).
using System;
using System.IO;
using System.Windows.Forms;

namespace SingleInstance
{
    public static class SingleApplication
    {
        /// <summary>
        /// Runs the form when no other instance of this program runs (true once the form has
        /// closed); false, without showing the form, when one does.
        /// </summary>
        public static bool Run(Form form)
        {
            string lockPath = Path.Combine(Path.GetTempPath(), Path.GetFileName(Application.ExecutablePath) + ".lock");
            using (var lockFile = new FileStream(lockPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                try
                {
                    lockFile.Lock(0, 1);
                }
                catch (IOException)
                {
                    form.Dispose();
                    return false;
                }
                try
                {
                    Application.Run(form);
                }
                finally
                {
                    lockFile.Unlock(0, 1);
                }
                return true;
            }
        }
    }
}
