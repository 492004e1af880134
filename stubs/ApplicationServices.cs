// Stand-in for the CAD host's API (Autodesk.AutoCAD.ApplicationServices): only what the
// plug-in calls. A drawing here is its file name and its Civil settings; no drawing is read or drawn.
using System;
using System.IO;
using System.Windows.Forms;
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

        /// <summary>No CAD command processor runs here: the command line's input is written to the console.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            Console.Write(command);
        }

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
