/*
 * Runs one add-in command from the command line. It opens and activates the model named first,
 * finds the command class named second among the AlbeTia.*.dll files in the program's folder, runs
 * it with new command data, prints the result and any message, and saves the model to an optional
 * third path. The exit code is 2 for bad usage or an unknown command, 1 if the command fails, and
 * 0 otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlbeTia.Example
{
    /// <summary>
    /// The host's part: opens a model file in the Revit stand-in and runs one command of the built
    /// add-in assemblies as Revit would, then prints its result and saves the model if asked.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: example <model.xml> <command class> [saved.xml]");
                return 2;
            }

            var uiApp = new UIApplication();
            uiApp.OpenAndActivateDocument(Path.GetFullPath(args[0]));

            Type commandType = FindCommand(args[1]);
            if (commandType == null)
            {
                Console.Error.WriteLine("No command class " + args[1] + " in the add-in assemblies.");
                return 2;
            }

            var command = (IExternalCommand)Activator.CreateInstance(commandType);
            string message = string.Empty;
            Result result = command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
            Console.WriteLine(result + (string.IsNullOrEmpty(message) ? string.Empty : ": " + message));

            if (args.Length > 2)
                uiApp.ActiveUIDocument.Document.SaveAs(Path.GetFullPath(args[2]));
            return result == Result.Failed ? 1 : 0;
        }

        private static Type FindCommand(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The first non-abstract IExternalCommand whose full or short name matches is taken,
            // so a short name shared by two classes picks whichever is found first.
            return Directory.GetFiles(folder, "AlbeTia.*.dll")
                .Select(Assembly.LoadFrom)
                .SelectMany(LoadableTypes)
                .FirstOrDefault(t => typeof(IExternalCommand).IsAssignableFrom(t) && !t.IsAbstract && (t.FullName == name || t.Name == name));
        }

        private static Type[] LoadableTypes(Assembly assembly)
        {
            // Keeps the types that did load and drops the nulls that a partly failed load leaves
            // in e.Types.
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }
    }
}
