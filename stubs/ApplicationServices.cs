// Stand-in for the CAD host's API (Autodesk.AutoCAD.ApplicationServices, EditorInput): only what the
// plug-in calls. A drawing here is its file name and its Civil settings; no drawing is read or drawn.
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager
        {
            get { return Core.Application.DocumentManager; }
        }

        public static void ShowModelessDialog(Form formToShow)
        {
            formToShow.Show();
        }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; internal set; }

        /// <summary>Opens an existing drawing as a new document and makes it the active one.</summary>
        public Document Open(string fileName, bool forReadOnly)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("Drawing not found", fileName);
            }
            MdiActiveDocument = new Document(fileName);
            return MdiActiveDocument;
        }
    }

    public class Document
    {
        internal Document(string name)
        {
            Name = name;
        }

        /// <summary>The drawing's full path.</summary>
        public string Name { get; }

        public Editor Editor { get; } = new Editor();

        internal CivilDocument CivilDocument { get; } = new CivilDocument();

        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }
    }

    /// <summary>Nothing else works in a drawing here, so the lock holds nothing.</summary>
    public sealed class DocumentLock : IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        /// <summary>No CAD command processor runs here: each command is written to the console.</summary>
        public void Command(params object[] parameter)
        {
            foreach (object command in parameter)
            {
                Console.WriteLine(command);
            }
        }
    }
}
