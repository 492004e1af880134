// Stand-in for the CAD host's API (Autodesk.AutoCAD.Runtime): only what the plug-in calls.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [Flags]
    public enum CommandFlags
    {
        Transparent = 1,
        Session = 2
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName, CommandFlags flags)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }
}

// The plug-in's using lines name these namespaces; nothing in them is called.
namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.Geometry
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.EditorInput
{
    internal static class NamespaceMarker { }
}
