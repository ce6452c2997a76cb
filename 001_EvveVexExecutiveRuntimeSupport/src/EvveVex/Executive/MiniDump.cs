/*
 * Writes a full-memory minidump of the running process to a file through dbghelp's
 * MiniDumpWriteDump. The target directory is created when it is missing. Otherwise an existing
 * dump at that path is first renamed to a .bak file, which replaces any older backup. Failures
 * either propagate or, when asked, turn into a false return.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace EvveVex.Executive
{
    public class MiniDump
    {
        // Summary:
        //     Specifies the amount of information to include in a minidump file.
        public enum MinidumpType
        {
            /// <summary>
            /// The values are single bits, so several options can be combined into one flags value.
            /// </summary>
            MiniDumpNormal = 0,
            MiniDumpWithDataSegs = 1,
            MiniDumpWithFullMemory = 2,
            MiniDumpWithHandleData = 4,
            MiniDumpFilterMemory = 8,
            MiniDumpScanMemory = 16,
            MiniDumpWithUnloadedModules = 32,
            MiniDumpWithIndirectlyReferencedMemory = 64,
            MiniDumpFilterModulePaths = 128,
            MiniDumpWithProcessThreadData = 256,
            MiniDumpWithPrivateReadWriteMemory = 512,
            MiniDumpWithoutOptionalData = 1024,
            MiniDumpWithFullMemoryInfo = 2048,
            MiniDumpWithThreadInfo = 4096,
            MiniDumpWithCodeSegs = 8192
        }

        /// <summary>
        /// Imports dbghelp's MiniDumpWriteDump, which receives the process handle and id, the
        /// handle of the open output file, and the dump type. The three pointer arguments are
        /// passed as zero in the call below.
        /// </summary>
        [DllImport("dbghelp.dll")]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, int processId, IntPtr hFile, MinidumpType dumpType, IntPtr exceptionParam, IntPtr userStreamParam, IntPtr callackParam);

        public static bool MiniDumpToFile(string fileToDump, bool suppressExceptions = false)
        {
            try
            {
                var path = Path.GetExtension(fileToDump);
                FileStream fs;
                var dir = Path.GetDirectoryName(fileToDump);
                // When the directory has just been created no file can already be there, so the
                // backup branch is needed only when the directory already existed.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                else if (File.Exists(fileToDump))
                {
                    // For example, a dump path ending in app.dmp is backed up as app.bak in the
                    // same folder. The older backup is deleted first because File.Move fails when
                    // the destination exists.
                    var backupFile = Path.ChangeExtension(fileToDump, ".bak");
                    if (File.Exists(backupFile))
                        File.Delete(backupFile);
                    File.Move(fileToDump, backupFile);
                }

                using (fs = File.Create(fileToDump))
                {
                    var current = Process.GetCurrentProcess();

                    var fileHandle = fs.SafeFileHandle;
                    if (fileHandle != null)
                    {
                        var hProcess = current.Handle;
                        var pid = current.Id;
                        var hFile = fileHandle.DangerousGetHandle();

                        // MiniDumpWithFullMemory includes all readable memory of the process, so
                        // the file can be about as large as the process's memory use.
                        MiniDumpWriteDump(hProcess, pid, hFile, MinidumpType.MiniDumpWithFullMemory, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                    }

                    fs.Close();
                }
            }
            catch
            {
                // Any failure, including one from creating the directory or moving the backup, is
                // either rethrown or reported as false, depending on suppressExceptions.
                if (!suppressExceptions)
                    throw;
                else
                    return false;
            }

            return true;
        }
    }
}
