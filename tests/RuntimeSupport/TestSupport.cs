// Under Mono, tests run in parallel now and then crash the runtime (a fault in its class loader while
// another test's domain or channel works) or lose a WCF connection: they run one class at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvveVex.Tests.RuntimeSupport
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Threading;
    using EvveVex.Executive;
    using EvveVex.Executive.RuntimeSupport;
    using Xunit;

    /// <summary>Tests that use the process-wide Logger run one at a time.</summary>
    [CollectionDefinition("Logger", DisableParallelization = true)]
    public class LoggerCollection : ICollectionFixture<LoggerShutdown> { }

    /// <summary>
    /// Closes the Logger after the collection, as a program does at its end, dropping what is
    /// still queued (no store is linked here).
    /// </summary>
    public sealed class LoggerShutdown : IDisposable
    {
        public void Dispose()
        {
            Logger.AsyncListenersEnabled = false;
            Logger.Close();
        }
    }

    /// <summary>A sync listener that keeps each message's level and formatted text.</summary>
    internal sealed class CapturingListener : ILogSyncListener
    {
        private readonly List<KeyValuePair<LogLevel, string>> mMessages = new List<KeyValuePair<LogLevel, string>>();

        public void OnNewLogMessage(int externalStackDepth, LogLevel level, DateTime timeStamp, LogSource[] sources, LogVisibility visibility, bool highPriority, string messageText, object[] args, string[] argsAsStrings)
        {
            lock (mMessages) mMessages.Add(new KeyValuePair<LogLevel, string>(level, Logger.GetFormattedMessage(messageText, argsAsStrings)));
        }

        public string[] Texts { get { lock (mMessages) return mMessages.Select(m => m.Value).ToArray(); } }

        public LogLevel[] Levels { get { lock (mMessages) return mMessages.Select(m => m.Key).ToArray(); } }

        public void Dispose() { }
    }

    internal static class TestSupport
    {
        public static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A program assembly (with one empty type of the given full name) saved in dir, with the
        /// given .config beside it.
        /// </summary>
        public static Assembly ProgramWithConfig(string dir, string configXml, string typeName = "Program")
        {
            var name = new AssemblyName("Prog" + Guid.NewGuid().ToString("N"));
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            builder.DefineDynamicModule(name.Name, name.Name + ".dll").DefineType(typeName, TypeAttributes.Public).CreateType();
            builder.Save(name.Name + ".dll");
            string path = Path.Combine(dir, name.Name + ".dll");
            File.WriteAllText(path + ".config", configXml);
            return Assembly.LoadFrom(path);
        }

        /// <summary>
        /// Runs main (a public static void method) as the Main of a program saved in dir, in an
        /// application domain of its own based in dir, so the program's files land there.
        /// </summary>
        public static void RunProgram(string dir, MethodInfo main)
        {
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Append(typeof(TestSupport).Assembly.Location))
                File.Copy(dll, Path.Combine(dir, Path.GetFileName(dll)), true);

            var name = new AssemblyName("Program" + Guid.NewGuid().ToString("N"));
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            var type = builder.DefineDynamicModule(name.Name, name.Name + ".exe").DefineType("Program", TypeAttributes.Public);
            var entry = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            var il = entry.GetILGenerator();
            il.Emit(OpCodes.Call, main);
            il.Emit(OpCodes.Ret);
            type.CreateType();
            builder.SetEntryPoint(entry, PEFileKinds.ConsoleApplication);
            builder.Save(name.Name + ".exe");

            var domain = AppDomain.CreateDomain(name.Name, null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                domain.ExecuteAssembly(Path.Combine(dir, name.Name + ".exe"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Waits up to 10 s for the condition.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }
    }
}
