// Stand-in for the Windows Installer host of an installer custom action. Not Windows Installer:
// it loads the assembly, sets each [RunInstaller(true)] Installer's Context from the /Key=Value
// arguments and runs the steps and events of an install (with its commit) or of an uninstall,
// which Mono's Installer does not raise by itself.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;

namespace InstallHost
{
    public static class Program
    {
        /// <summary>
        /// InstallHost [/u] assembly /Key=Value ...; 0 when every installer succeeded, 1 when one
        /// threw (an install is then rolled back), 2 on a wrong call.
        /// </summary>
        public static int Main(string[] args)
        {
            bool uninstall = args.Length > 0 && args[0] == "/u";
            int first = uninstall ? 1 : 0;
            if (args.Length <= first)
            {
                Console.Error.WriteLine("usage: InstallHost [/u] <assembly> /Key=Value ...");
                return 2;
            }
            string[] parameters = args.Skip(first + 1).ToArray();
            foreach (Type type in Assembly.LoadFrom(args[first]).GetTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
                    continue;
                Installer installer = (Installer)Activator.CreateInstance(type);
                // Mono's InstallContext(log, commandLine) keeps the '/' and drops the value: the
                // /Key=Value arguments are set one by one.
                installer.Context = new InstallContext();
                foreach (string parameter in parameters.Where(p => p.StartsWith("/") && p.Contains("=")))
                    installer.Context.Parameters[parameter.Substring(1, parameter.IndexOf('=') - 1)] = parameter.Substring(parameter.IndexOf('=') + 1);
                IDictionary state = new Hashtable();
                try
                {
                    if (uninstall)
                    {
                        Raise(installer, "OnBeforeUninstall", state);
                        installer.Uninstall(state);
                        Raise(installer, "OnAfterUninstall", state);
                    }
                    else
                    {
                        Raise(installer, "OnBeforeInstall", state);
                        installer.Install(state);
                        Raise(installer, "OnAfterInstall", state);
                        Raise(installer, "OnCommitting", state);
                        installer.Commit(state);
                        Raise(installer, "OnCommitted", state);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine((e is TargetInvocationException ? e.InnerException : e).Message);
                    if (!uninstall)
                        installer.Rollback(state);
                    return 1;
                }
            }
            return 0;
        }

        private static void Raise(Installer installer, string step, IDictionary state)
        {
            typeof(Installer).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
        }
    }
}
