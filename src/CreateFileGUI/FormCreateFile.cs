/*
 * Runs the Create File dialog: it reads file types from FileTypes.xml in the plug-in assembly's
 * folder and narrows them by discipline, then file group, into a grid. Each change in that chain
 * refills the next control, and the discipline, group and type passed to the constructor are
 * reselected wherever they appear, with the first entry as fallback. The chosen type, project
 * folder and sequence number give the output path shown in a read-only box. Either button copies
 * the choices into public fields, then raises a static event with the form as sender.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PELTELIN.CADD.Common;

namespace CreateFileGUI
{
    /// <summary>
    /// The Create File dialog: the choices for a new drawing and the file that will be made.
    /// </summary>
    public partial class FormCreateFile : Form
    {
        /// <summary>
        /// Raised with this form as sender when a button is pushed, after the fields below are set.
        /// </summary>
        public static event EventHandler<CustomEventArgs> CreateFileButtonPushed;

        public string buttonTypePushed = string.Empty;
        public string outputDirectory = string.Empty;
        /// <summary>
        /// The full path from the output box, not a bare name; empty when no file type is current.
        /// </summary>
        public string outputFilename = string.Empty;
        /// <summary>
        /// Set by the field initializer before the constructor runs; its parent, the assembly's
        /// folder, is where the constructor reads FileTypes.xml.
        /// </summary>
        public string seedDirectory = Path.Combine(Path.GetDirectoryName(typeof(FormCreateFile).Assembly.Location), "Seed");
        public string seedFilename = string.Empty;

        // One element per file type, from FileTypes.xml beside the plug-in.
        readonly XElement[] fileTypes;
        /// <summary>
        /// Consulted on every refill, not only the first: after the user switches discipline,
        /// savedFileGroup is picked again if the new discipline has it.
        /// </summary>
        readonly string savedDiscipline;
        readonly string savedFileGroup;
        readonly string savedFileType;

        public FormCreateFile(CaddPlatform caddPlatform, string projectList, string discipline, string fileGroup, string fileType, string county, string currentDrawing)
        {
            InitializeComponent();
            Text = Text + " - " + caddPlatform;
            savedDiscipline = discipline;
            savedFileGroup = fileGroup;
            savedFileType = fileType;
            fileTypes = XElement.Load(Path.Combine(Path.GetDirectoryName(seedDirectory), "FileTypes.xml")).Elements("FileType").ToArray();
            textBoxCurrentDrawing.Text = currentDrawing;
            // Projects arrive as one '|'-separated string; empty pieces are dropped, so "A||B"
            // yields A and B.
            comboBoxProject.Items.AddRange(projectList.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            if (comboBoxProject.Items.Count > 0)
            {
                comboBoxProject.SelectedIndex = 0;
            }
            comboBoxCounty.Items.AddRange(Counties.All);
            // Matched against the displayed Name. A found county raises
            // comboBoxCounty_SelectedIndexChanged, which picks its coordinate system; an unknown
            // name gives -1 and leaves both boxes unselected.
            comboBoxCounty.SelectedIndex = comboBoxCounty.FindStringExact(county);
            comboBoxDiscipline.Items.AddRange(fileTypes.Select(type => (string)type.Attribute("Discipline")).Distinct().ToArray());
        }

        // The grid keeps its current row only once it has a window, so the choices are made here.
        void FormCreateFile_Load(object sender, EventArgs e)
        {
            // Starts the chain: discipline fills groups, the group fills the grid, the grid fills
            // actions and output. A missing saved discipline gives -1, which Math.Max turns into
            // the first entry.
            comboBoxDiscipline.SelectedIndex = Math.Max(0, comboBoxDiscipline.Items.IndexOf(savedDiscipline));
        }

        /// <summary>
        /// Moves the sequence number on by one, up to its maximum.
        /// </summary>
        public void IncrementSequenceNumber()
        {
            numericUpDownSequence.Value = Math.Min(numericUpDownSequence.Value + 1, numericUpDownSequence.Maximum);
        }

        XElement SelectedFileType()
        {
            // The first cell holds the type's Name; with no current row the name is null.
            string name = (string)dataGridViewFileType.CurrentRow?.Cells[0].Value;
            return fileTypes.FirstOrDefault(type => (string)type.Attribute("Name") == name);
        }

        void ShowOutputFile()
        {
            XElement type = SelectedFileType();
            // The sequence is padded to two digits: folder P:\Job, type DSGN and sequence 7 give
            // P:\Job\DSGN07.dwg.
            textBoxOutputFile.Text = type == null ? string.Empty
                : Path.Combine(comboBoxProject.Text, (string)type.Attribute("Name") + numericUpDownSequence.Value.ToString("00") + ".dwg");
        }

        void ButtonPushed(string buttonType)
        {
            // A folder typed into the project box joins the list, so that it is saved.
            if (!comboBoxProject.Items.Contains(comboBoxProject.Text))
            {
                comboBoxProject.Items.Insert(0, comboBoxProject.Text);
            }
            buttonTypePushed = buttonType;
            outputDirectory = comboBoxProject.Text;
            outputFilename = textBoxOutputFile.Text;
            // With no current type or no Seed attribute, this is just the Seed folder path.
            seedFilename = Path.Combine(seedDirectory, (string)SelectedFileType()?.Attribute("Seed") ?? string.Empty);
            // Raised after every field is set, and skipped when no handler is attached.
            CreateFileButtonPushed?.Invoke(this, new CustomEventArgs());
        }

        void comboBoxDiscipline_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxFileGroup.Items.Clear();
            comboBoxFileGroup.Items.AddRange(fileTypes.Where(type => (string)type.Attribute("Discipline") == comboBoxDiscipline.Text)
                                                      .Select(type => (string)type.Attribute("FileGroup")).Distinct().ToArray());
            // A missing saved group falls back to the first one; the new index raises
            // comboBoxFileGroup_SelectedIndexChanged, which refills the grid.
            comboBoxFileGroup.SelectedIndex = Math.Max(0, comboBoxFileGroup.Items.IndexOf(savedFileGroup));
        }

        void comboBoxFileGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridViewFileType.Rows.Clear();
            XElement[] types = fileTypes.Where(type => (string)type.Attribute("Discipline") == comboBoxDiscipline.Text
                                                    && (string)type.Attribute("FileGroup") == comboBoxFileGroup.Text).ToArray();
            foreach (XElement type in types)
            {
                dataGridViewFileType.Rows.Add((string)type.Attribute("Name"), (string)type.Attribute("Description"));
            }
            // With no matching types the grid stays empty, and the call below clears the actions
            // and output boxes.
            if (types.Length > 0)
            {
                // Types A, B, C with saved type B give row 1; a saved type not in the group gives
                // -1, so row 0.
                int chosen = Math.Max(0, Array.FindIndex(types, type => (string)type.Attribute("Name") == savedFileType));
                dataGridViewFileType.CurrentCell = dataGridViewFileType.Rows[chosen].Cells[0];
            }
            // The grid may make the first row current while it is added, before its cells hold the type.
            dataGridViewFileType_CurrentCellChanged(sender, e);
        }

        void dataGridViewFileType_CurrentCellChanged(object sender, EventArgs e)
        {
            textBoxAction.Text = (string)SelectedFileType()?.Attribute("Actions");
            ShowOutputFile();
        }

        void comboBoxCounty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null while no county is selected, so the coordinate system is left as it is.
            County county = comboBoxCounty.SelectedItem as County;
            if (county != null)
            {
                // Zone W gives FL83-WF, one of the coordinate box's fixed items; the user may
                // still pick another afterwards.
                comboBoxCoordinateSystem.SelectedItem = county.CoordinateSystem;
            }
        }

        void comboBoxProject_TextChanged(object sender, EventArgs e)
        {
            ShowOutputFile();
        }

        void numericUpDownSequence_ValueChanged(object sender, EventArgs e)
        {
            ShowOutputFile();
        }

        void buttonCreateOpen_Click(object sender, EventArgs e)
        {
            ButtonPushed("createopen");
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            // The event runs before Close, so handlers read the fields while the form is still
            // open.
            ButtonPushed("close");
            Close();
        }
    }
}
