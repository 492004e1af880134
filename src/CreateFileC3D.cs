/*
 * Registers AutoCAD commands that show a modeless dialog for building a new Civil 3D drawing from
 * a seed file, and handles the dialog's button event that does the work. The CreateFile command
 * finds the active data shortcut project through a registry-located ShortcutFolders.xml and moves
 * that folder to the front of the saved project list. It then reads a county from the project's
 * projectid.xml and passes these, with the saved selections, to the form. The static
 * dataShortFolder is shared state: CreateFile sets it and the static handler later reads it.
 * Initialize subscribes the handler to the form's static event and Terminate removes it. For a
 * "createopen" click, the handler saves the form's choices, copies the seed, opens the copy, sets
 * a coordinate system code and queues the typed commands.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Microsoft.Win32;
using System.Xml.Linq;
using PELTELIN.CADD.Common;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;

using CreateFileGUI;


namespace CreateFileC3D
{

    /// <summary>
    /// CreateFile - A tool to create/copy a new Civil 3D drawing file from a seed file with a standards compliant filename and location.
    /// </summary>

    public class CreateFileC3D : IExtensionApplication
    {
        #region Public Interfaces
        
        /// <summary>
        /// The form receives this value, so the dialog knows it serves the Civil 3D platform.
        /// </summary>
        public static CaddPlatform caddPlatform = CaddPlatform.C3D;                    // Set Class level CADD Platform
        /// <summary>
        /// This is static because the static button handler must compare the chosen output path
        /// against the folder found by the last CreateFile run. It is empty when no active data
        /// shortcut project could be read.
        /// </summary>
        static string dataShortFolder = string.Empty;
        /// <summary>
        /// This holds the county read from projectid.xml for the current CreateFile call. When
        /// nothing is found there, the saved activeCounty setting is used instead.
        /// </summary>
        string projectCounty = string.Empty;

        public CreateFileC3D()
        {
        }


        /// <summary>
        /// This resets the five saved dialog selections to empty strings and saves them, leaving
        /// the registry path setting untouched. The Transparent flag lets it run while another
        /// command is active.
        /// </summary>
        [CommandMethod("CreateFileClearPrefs", CommandFlags.Transparent)]
        public void CreateFileClearPrefs()
        {
            Debug.WriteLine("Start CreateFileClearPrefs");
            Properties.Settings.Default.activeProjectList = string.Empty;
            Properties.Settings.Default.activeDiscipline = string.Empty;
            Properties.Settings.Default.activeFileGroup = string.Empty;
            Properties.Settings.Default.activeFileType = string.Empty;
            Properties.Settings.Default.activeCounty = string.Empty;
            Properties.Settings.Default.Save();
            Debug.WriteLine("End CreateFileClearPrefs");
        }

        /// <summary>
        /// The Session flag runs the command in application context, which the later document open
        /// relies on. The command only prepares data and shows the dialog, and file creation
        /// happens in CreateFileButtonPushed.
        /// </summary>
        [CommandMethod("CreateFile", CommandFlags.Session)]

        public void CreateFile()
        {
            Debug.WriteLine("Start CreateFile");
            // An empty result, from a missing registry key, an unreadable XML file or no folder
            // marked current, skips the project list reordering and the county lookup below.
            dataShortFolder = GetDataShortcutProjectFolder();

            string projectList = Properties.Settings.Default.activeProjectList;
            if (!string.IsNullOrEmpty(dataShortFolder))
            {
                //If the dataShortFolder is not empty then check for match. if match remove from list and place dataShortdolder at the top of the list.
                // if not add dataShortdolder to top of the list.

                //Get the county from the project's metadata file
                string ProjectIDFile = dataShortFolder + @"\_Meta_Info\projectid.xml";
                Debug.WriteLine("ProjectIDFile: " + ProjectIDFile);
                // An empty return falls through to the saved county at the check below.
                projectCounty = GetCountyFromProjectID(ProjectIDFile);

                if (string.IsNullOrEmpty(projectList))
                {
                    // The trailing separator keeps the same "folder|" shape that the other
                    // branches produce.
                    projectList = dataShortFolder + "|";
                }
                else
                {
                    // The match is a case-insensitive substring test, so any saved item containing
                    // the folder text is dropped during the rebuild. Example: a saved list "X|Y"
                    // with active folder Y becomes "Y|X|".
                    if (projectList.IndexOf(dataShortFolder, 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        string[] oldList = projectList.Split('|');
                        projectList = dataShortFolder + "|";
                        foreach (string item in oldList)
                        {
                            if (item.IndexOf(dataShortFolder, 0, StringComparison.CurrentCultureIgnoreCase) == -1)
                            {
                                projectList = projectList + item + "|";
                            }
                        }
                    }
                    else
                    {
                        // A folder not yet saved is simply put first, ahead of the existing
                        // entries.
                        projectList = dataShortFolder + "|" + projectList;
                    }
                }
            }

            if (string.IsNullOrEmpty(projectCounty))
            {
                projectCounty = Properties.Settings.Default.activeCounty;
            }
            Debug.WriteLine("Start Show Dialog Project: " + dataShortFolder);
            Debug.WriteLine("Start Show Dialog Counties.");

            // ShowModelessDialog returns at once, so the user's choices never come back here. They
            // arrive later through the static CreateFileButtonPushed event, which works from the
            // form's own fields and controls.
            Application.ShowModelessDialog(new CreateFileGUI.FormCreateFile(
                                        CreateFileC3D.caddPlatform,
                                        projectList,
                                        Properties.Settings.Default.activeDiscipline,
                                        Properties.Settings.Default.activeFileGroup,
                                        Properties.Settings.Default.activeFileType,
                                        projectCounty,
                                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name
                                      ));

            Debug.WriteLine("End Show Dialog");
        }



        /// <summary>
        /// Get the projectid number and county number from the xml metadata file
        /// </summary>
        /// <remarks>
        /// <;projectid request="false">
        /// <;projectname>Seminole Co SR 46 from CR 427 to Rinehart Rd</projectname>
        /// <;financialnumbers>
        /// <;financial type="Eng-Consultant">null< ;/financial>
        /// <;financial type="SWMM">null< ;/financial>
        /// <;financial type="Resources">null< ;/financial>
        /// </financialnumbers>
        ///     <;projectids>
        ///         <;projectid seq_no="1">0022697< ;/projectid>
        ///     </projectids>
        ///     <;fap_numbers>
        ///     <;fap_nbr seq_no="0">202< ;/fap_nbr>
        /// </fap_numbers>
        /// <;counties>
        ///   <;county>69< ;/county>             <-- Get county number (return value)
        ///   </counties>
        ///   <metadatafiles>
        ///   <metadatafile>projectid.xml</metadatafile>
        ///  </metadatafiles>
        /// </projectid>
        /// </remarks>
        /// <param name="ProjectIDXML">the xml file containing the counties root element: <;counties></param>
        /// <returns>The county name, or an empty string when it cannot be found.</returns>
        private string GetCountyFromProjectID(string ProjectIDXML)
        {
            // A file that cannot be found or reached returns an empty string, so the caller uses
            // the saved county.
            FileInfo fileExists = new FileInfo(ProjectIDXML);
            if (fileExists.Exists)
            {
                try
                {
                    // Load errors such as malformed XML, and any exception from the county lookup
                    // below, end in the catch that returns an empty string.
                    XElement doc = XElement.Load(ProjectIDXML);
                    List<string> CountyNumbers = new List<string>();

                    // LINQ to XML matches names case-sensitively, so only elements named exactly
                    // county, as in the remarks above, are read.
                    var counties = doc.Descendants("county");
                    foreach (XElement county in counties)
                    {
                        CountyNumbers.Add(county.Value);
                    }
                    if (CountyNumbers.Count > 0)
                    {
                        // Only the first county element is used, even when the project lists
                        // several counties.
                        return Counties.GetCountyByNumber(CountyNumbers[0]).Name;
                    }
                    else
                    {
                        return "";
                    }
                }
                catch (System.Exception)
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }
 
        void IExtensionApplication.Initialize()
        {
            Debug.WriteLine("Debug.Writeline: CTAC.Init CreateFile." + "Initializing");

            // The handler is static and the event belongs to the form class, so one subscription
            // serves every dialog instance opened later.
            CreateFileGUI.FormCreateFile.CreateFileButtonPushed += new EventHandler<CustomEventArgs>(CreateFileButtonPushed);
        }

        void IExtensionApplication.Terminate()
        {
            Debug.WriteLine("Debug.Writeline: CTAC.Init CreateFile." + "terminating");

            // Unsubscribe callbacks.
            CreateFileGUI.FormCreateFile.CreateFileButtonPushed -= new EventHandler<CustomEventArgs>(CreateFileButtonPushed);
        }


        /// <summary>
        /// This returns true only when the seed exists and the copy finished. An existing output is
        /// overwritten, and the copy has its read-only flag cleared and its write time set to now.
        /// Exceptions from File.Copy are not caught here and reach the handler's outer catch.
        /// </summary>
        static bool CopyFile(string seedfilename, string outfilename)
        {
            Debug.WriteLine("Start CopyFile Seed: " + seedfilename + " Out: " + outfilename);
            bool copied = false;

            FileInfo fileExists = new FileInfo(seedfilename);
            if (fileExists.Exists)
            {
                System.IO.File.Copy(seedfilename, outfilename, true);
                FileInfo outputFile = new FileInfo(outfilename);
                outputFile.IsReadOnly = false;
                outputFile.LastWriteTime = DateTime.Now;
                copied = true;
            }
            else
            {
                // A missing seed shows a message and returns false, so the caller neither opens a
                // document nor advances the sequence number.
                MessageBox.Show("Template file: " + seedfilename + "\r\n Cannot be found");
            }
            Debug.WriteLine("End CopyFile");
            return copied;
        }

        #endregion
        #region Events

        /// <summary>
        /// Settings are always saved first, whichever button was pressed. Only the "createopen"
        /// button goes on to build and open a file, and any exception is written to debug output
        /// without a message to the user.
        /// </summary>
        private static void CreateFileButtonPushed(object sender, CustomEventArgs e)
        {
            try
            {

                Debug.WriteLine("Writeline: Start CreateFile Event Handler");

                Debug.WriteLine("Writeline:     Sender: " + sender);
                Debug.WriteLine("Writeline:     FormCreateFile " + ((FormCreateFile)sender).buttonTypePushed);
                Debug.WriteLine("Writeline:     Output dir: " + ((FormCreateFile)sender).outputDirectory);
                Debug.WriteLine("Writeline:     Output filename: " + ((FormCreateFile)sender).outputFilename);
                Debug.WriteLine("Writeline:     Seed dir: " + ((FormCreateFile)sender).seedDirectory);
                Debug.WriteLine("Writeline:     Seed filename: " + ((FormCreateFile)sender).seedFilename);
                Debug.WriteLine("Writeline:     DataShortFolder: " + dataShortFolder);

                Debug.WriteLine("    Saving Settings (add Project, Discipline & FileGroup)");
                // The finally block puts the default cursor back on every exit, including the
                // early return when the user declines the folder warning.
                Cursor.Current = Cursors.WaitCursor;
                CreateFileGUI.FormCreateFile frmCaller = (CreateFileGUI.FormCreateFile)sender;
                // Only direct children of the form are visited, so the cases below match controls
                // placed on the form itself.
                foreach (Control frmControl in frmCaller.Controls)
                {
                    Debug.WriteLine("      Control Name: " + frmControl.Name);
                    switch (frmControl.Name)
                    {
                        case "comboBoxProject":
                            ComboBox cboProject = (ComboBox)(frmControl);
                            string prjlist = string.Empty;
                            // Duplicates are found by matching whole items in the list built so
                            // far. Any item already in it is skipped, and each kept item gets a
                            // leading separator.
                            foreach (string item in cboProject.Items)
                            {
                                // Remove any duplicates, then append the listitem.
                                if (!(prjlist + "|").Contains("|" + item + "|"))
                                {
                                    prjlist = prjlist + "|" + item;
                                }
                            }
                            // Example: items A, B, A give "|A", then "|A|B", and the third item is
                            // skipped. Trimming the leading separator stores "A|B", the shape
                            // CreateFile splits on the next run.
                            Debug.WriteLine("          prjlist: " + prjlist);
                            char[] prjTrim = { '|' };
                            prjlist = prjlist.TrimStart(prjTrim);
                            Properties.Settings.Default.activeProjectList = prjlist;
                            break;
                        case "comboBoxDiscipline":
                            ComboBox cboDiscipline = (ComboBox)(frmControl);
                            Properties.Settings.Default.activeDiscipline = cboDiscipline.Text;
                            Debug.WriteLine("          Discipline: " + cboDiscipline.Text);
                            break;
                        case "comboBoxFileGroup":
                            ComboBox cboFileGroup = (ComboBox)(frmControl);
                            Properties.Settings.Default.activeFileGroup = cboFileGroup.Text;
                            Debug.WriteLine("          FileGroup: " + cboFileGroup.Text);
                            break;
                        case "dataGridViewFileType":
                            DataGridView dgvFileType = (DataGridView)(frmControl);
                            // This reads the first cell of the selected row. With no current row
                            // the access throws, the outer catch takes over, and none of the
                            // settings are saved.
                            Properties.Settings.Default.activeFileType = (string)dgvFileType.CurrentRow.Cells[0].Value;
                            Debug.WriteLine("          FileType: " + (string)dgvFileType.CurrentRow.Cells[0].Value);
                            break;
                        case "comboBoxCounty":
                            ComboBox cb = (ComboBox)frmControl;
                            Properties.Settings.Default.activeCounty = cb.Text;
                            break;
                        default:
                            break;

                    }
                }
                // This runs before the button type is checked, so pressing Close also keeps the
                // latest selections.
                Properties.Settings.Default.Save();

                if (frmCaller.buttonTypePushed == "createopen")
                {
                    Debug.WriteLine("Create File and Open button clicked");

                    // The test is a case-insensitive substring match on the full output path. When
                    // dataShortFolder is empty every path contains it, so no warning is shown.
                    if (!frmCaller.outputFilename.ToLower().Contains(dataShortFolder.ToLower()))
                    {
                        // Show warning that we are not in the project folder;
                        if (MessageBox.Show("Selected output project folder does not match current datashortcut project folder\r\nDo you want to proceed?",
                                            "Project Folder",
                                            MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            //user selects no, get out.
                            return;
                        }

                    }


                    FileInfo outFile = new FileInfo(frmCaller.outputFilename);

                    bool okToCopy = true;

                    if (outFile.Exists)
                    {
                        // Overwriting is refused when the target is the drawing that is currently
                        // active, matched case-insensitively by full name.
                        if (frmCaller.outputFilename.ToLower() == Application.DocumentManager.MdiActiveDocument.Name.ToLower())
                        {
                            MessageBox.Show("Can not overwrite current open design file");
                            okToCopy = false;
                        }
                        else
                        {
                            if (MessageBox.Show("File: " + frmCaller.outputFilename + " already exists. Would you like to replace file?",
                                                "File Exists", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                okToCopy = true;
                            }
                            else
                            {
                                okToCopy = false;
                            }
                        }
                    }

                    if (okToCopy)
                    {
                        Debug.WriteLine("   about to copy file: " + frmCaller.seedFilename + " to: " + frmCaller.outputFilename);
                        //Primary Build of File.

                        if (CopyFile(frmCaller.seedFilename, frmCaller.outputFilename))
                        {

                            // The second argument opens the new drawing for writing rather than
                            // read-only.
                            Document newdoc = Application.DocumentManager.Open(frmCaller.outputFilename,false);
                            // This takes whichever Civil document is active after the open, and
                            // the coordinate system code below is set on it.
                            CivilDocument c3dActiveDoc = CivilApplication.ActiveDocument;

                            using (newdoc.LockDocument())
                            {
                                Debug.WriteLine("[CreateFile::CreateFileButtonPushed()] called with form var 'frmCaller' (" + frmCaller.comboBoxCoordinateSystem.Text + ")");
                                try
                                {
                                    string csStr = frmCaller.comboBoxCoordinateSystem.Text;
                                    // The suffix of the selected text chooses one of three fixed
                                    // codes, checked in the order shown without regard to case.
                                    // Text ending in none of them leaves the drawing's coordinate
                                    // system as the seed had it. Example: text ending "NF" sets
                                    // the first code.
                                    if (csStr.EndsWith("nf", StringComparison.OrdinalIgnoreCase))
                                    {
                                        c3dActiveDoc.Settings.DrawingSettings.UnitZoneSettings.CoordinateSystemCode = "FL83-NF";
                                    }
                                    else if (csStr.EndsWith("ef", StringComparison.OrdinalIgnoreCase))
                                    {
                                        c3dActiveDoc.Settings.DrawingSettings.UnitZoneSettings.CoordinateSystemCode = "FL83-EF";
                                    }
                                    else if (csStr.EndsWith("wf", StringComparison.OrdinalIgnoreCase))
                                    {
                                        c3dActiveDoc.Settings.DrawingSettings.UnitZoneSettings.CoordinateSystemCode = "FL83-WF";
                                    }
                                }
                                catch
                                {
                                    // A failure to set the code is reported, but the queued
                                    // actions below still run.
                                    MessageBox.Show("Error, could not set coordinate system to: " + frmCaller.comboBoxCoordinateSystem.Text);
                                }

                                // AutoCAD Actions;
                                // Run editor.Command for each ';' delimited value in the textBoxAction.text

                                string[] acadActions = frmCaller.textBoxAction.Text.Split(';');
                                if (acadActions.Length > 0)
                                {
                                    foreach (string acadAction in acadActions)
                                    {
                                        Debug.WriteLine("Processing Action: " + acadAction);
                                        string cmdLine = acadAction.ToLower();
                                        // The comparison is against the lowercased action, so
                                        // "PlotScale Set" is skipped as well. Each comparison must
                                        // match the whole action, with no extra spaces.
                                        if ((cmdLine != "mdl l plotscale") && (cmdLine != "plotscale set"))
                                        {
                                            // Empty entries, such as the one left by a trailing
                                            // ';', are not sent.
                                            if (!string.IsNullOrEmpty(acadAction))
                                            {
                                                try
                                                {
                                                    // SendStringToExecute queues the text on the active
                                                    // document rather than running it now, and the
                                                    // newline submits it like Enter. The true argument
                                                    // activates the document, and the last two arguments
                                                    // turn off wrap-up of an inactive document and
                                                    // command echo. A failure for one action is
                                                    // swallowed, so later actions are still queued.
                                                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(acadAction + "\n", true, false, false);
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }

                            }




                            // Increment for the next file.
                            frmCaller.IncrementSequenceNumber();
                        }
                    }
                }
                else if (frmCaller.buttonTypePushed == "close")
                {
                    Debug.WriteLine("Close button pushed");
                }

                Debug.WriteLine("End of CreateFile Event Handler");
                return;

            }
            catch (System.Exception ex)
            {
                Debug.WriteLine("Writeline: " + "*** Exception: " + ex.Message);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
        #region Get Data Shortcut Paths

        /// <summary>
        /// Reads the ShortcutFolders.xml config file shared by all Civil 3D drawings as well as other tools
        /// and returns the path of the current project set as active by the Datashortcuts palette.
        /// </summary>
        /// <returns>Current active data shortcut project folder.</returns>
        private static string GetDataShortcutProjectFolder()
        {
            Debug.WriteLine("Get project folder from Registry");
            try
            {
                WorkingFolders oWorkFolders;
                // Get current project folder from Data Shortcuts
                string DSPath = Properties.Settings.Default.DSShortcutRegistryPath;
                // OpenSubKey gives null when the key is missing, and the next line then throws
                // into the catch, which returns an empty string.
                RegistryKey rkFolders = Registry.CurrentUser.OpenSubKey(DSPath);
                string xmlConfigFile = (string)rkFolders.GetValue("RoamableRootFolder");
                rkFolders.Close();
                // The root folder value is joined by plain concatenation, so it is expected to end
                // with a path separator.
                xmlConfigFile = xmlConfigFile + @"Project Management\ShortcutFolders.xml";
                // Read shows its own error message and returns null on failure. The call on the
                // next line then throws and is caught, giving an empty result.
                oWorkFolders = WorkingFolders.Read(xmlConfigFile);
                // GetActiveProject returns the path of the first shortcut folder marked current
                // (-1) inside a working folder also marked current. It returns null when there is
                // none, and that null becomes an empty string here.
                return oWorkFolders.GetActiveProject() ?? string.Empty;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }
        #endregion
    }

}
