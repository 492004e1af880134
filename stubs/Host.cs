// Stand-in for the CAD host program: it loads a plug-in, calls Initialize and Terminate on its
// IExtensionApplication classes and runs its [CommandMethod] commands typed at a Command: prompt.
// Usage: Host.exe <plug-in dll> [drawing]
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace HostStandIn
{
    public static class Host
    {
        /// <summary>The host's profile key, where it keeps RoamableRootFolder.</summary>
        public const string ProfileKey = @"SOFTWARE\Autodesk\AutoCAD\R23.1\ACAD-3000:409";

        static readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        [STAThread]
        public static void Main(string[] args)
        {
            Load(args[0], args.Length > 1 ? args[1] : "Drawing1.dwg");
            Control messageLoop = new Control();
            messageLoop.CreateControl();
            Thread prompt = new Thread(() =>
            {
                Console.Write("Command: ");
                string line = Console.ReadLine();
                while (line != null && !line.Trim().Equals("QUIT", StringComparison.OrdinalIgnoreCase))
                {
                    messageLoop.Invoke(new Action(() => RunCommand(line)));
                    Console.Write("Command: ");
                    line = Console.ReadLine();
                }
                messageLoop.Invoke(new Action(() => { Quit(); System.Windows.Forms.Application.ExitThread(); }));
            });
            prompt.IsBackground = true;
            prompt.Start();
            System.Windows.Forms.Application.Run();
        }

        /// <summary>Opens the drawing, writes the profile's RoamableRootFolder (the current folder), loads
        /// the plug-in and initializes its IExtensionApplication classes.</summary>
        public static void Load(string pluginPath, string drawing)
        {
            using (RegistryKey profile = Registry.CurrentUser.CreateSubKey(ProfileKey))
            {
                profile.SetValue("RoamableRootFolder", Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar);
            }
            Application.DocumentManager.MdiActiveDocument = new Document(Path.GetFullPath(drawing));
            foreach (Type type in Assembly.LoadFrom(pluginPath).GetTypes())
            {
                if (typeof(IExtensionApplication).IsAssignableFrom(type))
                {
                    instances[type] = Activator.CreateInstance(type);
                    ((IExtensionApplication)instances[type]).Initialize();
                }
                foreach (MethodInfo method in type.GetMethods())
                {
                    foreach (CommandMethodAttribute command in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                    {
                        commands[command.GlobalName] = method;
                    }
                }
            }
        }

        public static void RunCommand(string name)
        {
            MethodInfo method;
            if (!commands.TryGetValue(name.Trim(), out method))
            {
                Console.WriteLine("Unknown command \"" + name.Trim() + "\".");
                return;
            }
            object instance = null;
            // Instance commands share one object per class for the whole session here, reused from
            // Initialize when the class is also an IExtensionApplication; AutoCAD instead creates
            // a separate instance of a command class for each document.
            if (!method.IsStatic && !instances.TryGetValue(method.DeclaringType, out instance))
            {
                instance = instances[method.DeclaringType] = Activator.CreateInstance(method.DeclaringType);
            }
            try
            {
                method.Invoke(instance, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("Error in " + name.Trim() + ": " + e.InnerException.Message);
            }
        }

        /// <summary>Calls Terminate on each IExtensionApplication and unloads the commands.</summary>
        public static void Quit()
        {
            foreach (object instance in instances.Values)
            {
                (instance as IExtensionApplication)?.Terminate();
            }
            instances.Clear();
            // Quit empties the command table so later RunCommand calls report unknown commands, an
            // unload that AutoCAD does not offer for a loaded .NET assembly, where Terminate runs
            // only as the application closes.
            commands.Clear();
        }
    }
}
