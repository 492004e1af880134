using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Civil.ApplicationServices;
using CreateFileGUI;
using HostStandIn;
using Xunit;
using Application = System.Windows.Forms.Application;
using Settings = CreateFileC3D.Properties.Settings;

namespace CreateFileC3D.Tests
{
    /// <summary>
    /// Each job as a user runs it: the host stand-in loads the plug-in and runs its commands, and the
    /// dialog's buttons are pushed. Paths that show a MessageBox are left to runs by hand.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Random per-instance folder, so xUnit's new instance per test gives every test its own
        /// tree and no shortcut file, project or drawing leaks between tests.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string project;
        readonly StringWriter console = new StringWriter();

        public JobTests()
        {
            project = Path.Combine(root, "Proj");
            Directory.CreateDirectory(Path.Combine(root, "Project Management"));
            Directory.CreateDirectory(Path.Combine(project, "_Meta_Info"));
            // The selected shortcut folder is neither the first working folder's nor the first of its own.
            File.WriteAllText(Path.Combine(root, "Project Management", "ShortcutFolders.xml"),
                "<WorkingFolders><WorkingFolder path=\"/other\" current=\"0\"><ShortcutFolder path=\"/other/P\" desc=\"\" current=\"-1\" uuid=\"0\" /></WorkingFolder>"
                + "<WorkingFolder path=\"" + root + "\" current=\"-1\"><ShortcutFolder path=\"" + root + "/Old\" desc=\"\" current=\"0\" uuid=\"1\" />"
                + "<ShortcutFolder path=\"" + project + "\" desc=\"Demo\" current=\"-1\" uuid=\"2\" /></WorkingFolder></WorkingFolders>");
            Settings.Default.activeProjectList = string.Empty;
            Settings.Default.activeDiscipline = string.Empty;
            Settings.Default.activeFileGroup = string.Empty;
            Settings.Default.activeFileType = string.Empty;
            Settings.Default.activeCounty = string.Empty;
            // The plug-in reads its shortcut registry path from this setting, so pointing it at
            // Host.ProfileKey makes it find the RoamableRootFolder that Host.Load writes.
            Settings.Default.DSShortcutRegistryPath = Host.ProfileKey;
            // Must come before Host.Load, which writes the current directory as RoamableRootFolder
            // and resolves Drawing1.dwg against it, giving root/Drawing1.dwg as the active drawing
            // checked later.
            Environment.CurrentDirectory = root;
            // Redirected before loading so everything the plug-in and host print, including
            // unknown-command or error lines, lands in console for the assertions.
            Console.SetOut(console);
            Host.Load(typeof(CreateFileC3D).Assembly.Location, "Drawing1.dwg");
        }

        public void Dispose()
        {
            // Copied to an array first because closing a form removes it from OpenForms while the
            // loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
            Host.Quit();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Looks only at the form's direct child controls by name; a control nested in a container
        /// or a misspelt name gives null, and a wrong T throws on the cast.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        static string FileType(Form form)
        {
            // The file type is read from the first cell of the grid's current row, so this needs a
            // row to be current.
            return (string)Get<DataGridView>(form, "dataGridViewFileType").CurrentRow.Cells[0].Value;
        }

        void WriteProjectCounty(string number)
        {
            // Writes the project's metadata file with a single county number; tests that skip it
            // leave the project with no metadata file at all.
            File.WriteAllText(Path.Combine(project, "_Meta_Info", "projectid.xml"),
                "<projectid><counties><county>" + number + "</county></counties></projectid>");
        }

        FormCreateFile OpenDialog()
        {
            Host.RunCommand("CreateFile");
            // The console text is the failure message, so a missing dialog shows the host's
            // "Unknown command" or "Error in" line.
            Assert.True(Application.OpenForms.OfType<FormCreateFile>().Any(), console.ToString());
            // Last, because earlier dialogs can still be open, as in the load-and-unload test,
            // which opens two.
            return Application.OpenForms.OfType<FormCreateFile>().Last();
        }

        [Fact]
        public void LoadAndUnload_TheButtonHandlerIsHookedUntilTerminate()
        {
            FormCreateFile first = OpenDialog();
            FormCreateFile second = OpenDialog();
            Get<ComboBox>(first, "comboBoxDiscipline").SelectedItem = "Drainage";
            Get<Button>(first, "buttonClose").PerformClick();
            Assert.Equal("Drainage", Settings.Default.activeDiscipline);

            // After Terminate, clicking Close on the still-open second dialog must leave the
            // discipline saved by the first dialog unchanged.
            Host.Quit();
            Get<ComboBox>(second, "comboBoxDiscipline").SelectedItem = "Roadway";
            Get<Button>(second, "buttonClose").PerformClick();
            Assert.Equal("Drainage", Settings.Default.activeDiscipline);
        }

        [Fact]
        public void CreateFile_OffersTheProjectsCountyAndTheSavedChoices()
        {
            WriteProjectCounty("77");
            Settings.Default.activeDiscipline = "Roadway";
            Settings.Default.activeFileGroup = "Sheets";
            Settings.Default.activeFileType = "PROFRD";
            Settings.Default.activeCounty = "Lee";

            FormCreateFile form = OpenDialog();

            Assert.Equal(project, Get<ComboBox>(form, "comboBoxProject").Text);
            Assert.Equal("Roadway", Get<ComboBox>(form, "comboBoxDiscipline").Text);
            Assert.Equal("Sheets", Get<ComboBox>(form, "comboBoxFileGroup").Text);
            Assert.Equal("PROFRD", FileType(form));
            // The project's county number 77 is expected to override the saved county Lee and
            // bring its own coordinate system.
            Assert.Equal("Seminole", Get<ComboBox>(form, "comboBoxCounty").Text);
            Assert.Equal("FL83-EF", form.comboBoxCoordinateSystem.Text);
            Assert.Equal(Path.Combine(root, "Drawing1.dwg"), Get<TextBox>(form, "textBoxCurrentDrawing").Text);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("25")]
        public void CreateFile_WithoutACountyInTheProject_OffersTheSavedCounty(string number)
        {
            // The null case writes no metadata file; the test expects a file naming 25 to be
            // handled the same way, both falling back to the saved county and its coordinate
            // system.
            if (number != null)
            {
                WriteProjectCounty(number);
            }
            Settings.Default.activeCounty = "Lee";

            FormCreateFile form = OpenDialog();

            Assert.Equal("Lee", Get<ComboBox>(form, "comboBoxCounty").Text);
            Assert.Equal("FL83-WF", form.comboBoxCoordinateSystem.Text);
        }

        [Theory]
        [InlineData("", "{0}")]
        [InlineData("/a|{0}|/b", "{0}|/a|/b")]
        [InlineData("/a|/b", "{0}|/a|/b")]
        public void CreateFile_PutsTheActiveProjectFirst(string saved, string offered)
        {
            // Traced: an empty list offers just the project; "/a|project|/b" moves the project to
            // the front and keeps the others in order; "/a|/b" gets the project added in front.
            Settings.Default.activeProjectList = string.Format(saved, project);

            FormCreateFile form = OpenDialog();

            Assert.Equal(string.Format(offered, project), string.Join("|", Get<ComboBox>(form, "comboBoxProject").Items.Cast<string>()));
        }

        [Fact]
        public void CreateAndOpen_MakesTheFileFromItsSeedOpensAndSetsItUp()
        {
            WriteProjectCounty("77");
            // Allows the file's last-write time to be up to a second before the click and still
            // count as made by this run.
            DateTime started = DateTime.Now.AddSeconds(-1);
            FormCreateFile form = OpenDialog();
            Get<ComboBox>(form, "comboBoxFileGroup").SelectedItem = "Sheets";

            Get<Button>(form, "buttonCreateOpen").PerformClick();

            string made = Path.Combine(project, "PLANRD01.dwg");
            Assert.True(new FileInfo(made).LastWriteTime >= started);
            Assert.Equal("PLANRD", Settings.Default.activeFileType);
            Assert.Equal(made, Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Name);
            Assert.Equal("FL83-EF", CivilApplication.ActiveDocument.Settings.DrawingSettings.UnitZoneSettings.CoordinateSystemCode);
            // Exact match, so nothing else may have been printed since the constructor, and ZOOM E
            // must have been sent once.
            Assert.Equal("ZOOM E" + Environment.NewLine, console.ToString());
            // After creating PLANRD01 the output field moves on to the next free number.
            Assert.Equal(Path.Combine(project, "PLANRD02.dwg"), Get<TextBox>(form, "textBoxOutputFile").Text);
        }

        [Fact]
        public void GetActiveProject_CurrentWorkingFolderWithoutShortcutFolders_FindsNone()
        {
            string file = Path.Combine(root, "Project Management", "ShortcutFolders.xml");
            File.WriteAllText(file, "<WorkingFolders><WorkingFolder path=\"/w\" current=\"-1\" /></WorkingFolders>");

            // Reads the file directly, with no dialog: a current working folder with no shortcut
            // folders yields no active project instead of an error.
            Assert.Null(WorkingFolders.Read(file).GetActiveProject());
        }

        [Fact]
        public void Close_SavesTheChoicesThatTheNextDialogOffers()
        {
            FormCreateFile form = OpenDialog();
            Get<ComboBox>(form, "comboBoxProject").Text = "/typed";
            Get<ComboBox>(form, "comboBoxDiscipline").SelectedItem = "Drainage";
            Get<ComboBox>(form, "comboBoxFileGroup").SelectedItem = "Sheets";
            ComboBox county = Get<ComboBox>(form, "comboBoxCounty");
            county.SelectedIndex = county.FindStringExact("Lee");

            Get<Button>(form, "buttonClose").PerformClick();

            Assert.DoesNotContain(form, Application.OpenForms.Cast<Form>());
            // The typed project goes first and the previously offered project follows, both joined
            // with "|".
            Assert.Equal("/typed|" + project, Settings.Default.activeProjectList);
            FormCreateFile next = OpenDialog();
            Assert.Equal("Drainage", Get<ComboBox>(next, "comboBoxDiscipline").Text);
            Assert.Equal("Sheets", Get<ComboBox>(next, "comboBoxFileGroup").Text);
            Assert.Equal("DRPLDR", FileType(next));
            Assert.Equal("Lee", Get<ComboBox>(next, "comboBoxCounty").Text);
        }

        [Fact]
        public void ClearPrefs_ClearsTheSavedChoicesAndKeepsTheRegistryPath()
        {
            Settings.Default.activeProjectList = "/a|/b";
            Settings.Default.activeDiscipline = "Roadway";
            Settings.Default.activeFileGroup = "Sheets";
            Settings.Default.activeFileType = "PLANRD";
            Settings.Default.activeCounty = "Lee";

            // Lower-case works because the host's command table ignores case.
            Host.RunCommand("createfileclearprefs");

            // Every saved choice is emptied while the registry path set by the constructor
            // survives.
            Assert.Equal(new[] { "", "", "", "", "", Host.ProfileKey },
                         new[] { Settings.Default.activeProjectList, Settings.Default.activeDiscipline, Settings.Default.activeFileGroup,
                                 Settings.Default.activeFileType, Settings.Default.activeCounty, Settings.Default.DSShortcutRegistryPath });
        }
    }
}
