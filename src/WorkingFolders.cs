using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CreateFileC3D
{ /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class WorkingFolders
    {

        private WorkingFoldersWorkingFolder[] workingFolderField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WorkingFolder")]
        public WorkingFoldersWorkingFolder[] WorkingFolder
        {
            get
            {
                return this.workingFolderField;
            }
            set
            {
                this.workingFolderField = value;
            }
        }

        public static WorkingFolders Read(string fname)
        {
            FileStream myFileStream = null;
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(WorkingFolders));
                myFileStream = new FileStream(fname, FileMode.Open, FileAccess.Read);
                return (WorkingFolders)mySerializer.Deserialize(myFileStream);
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in ProjectId Read routine\r\n File: " + fname + "\r\n" + (Ex.InnerException ?? Ex).Message,"Error");
                Debug.WriteLine("Error in ProjectId Read routine\r\n File: "  + fname + "\r\n" + (Ex.InnerException ?? Ex).ToString());
            }
            finally
            {
                try
                {
                    myFileStream.Close();
                }
                catch
                {
                }
            }
            return null;
        }
        public string GetActiveProject()
        {
            //ShortcutFolders is a node iterator.
            //One workspace contains one or more ShortcutFolder nodes.
            //Only one shortcutFolder is selected in the ShortcutFolders.xml and that is the current Data Shortcut Project.

            char[] brackets = { '[', ']' };
            foreach (WorkingFoldersWorkingFolder workingFolder in this.workingFolderField ?? new WorkingFoldersWorkingFolder[0])
            {
#if DEBUG
                Debug.WriteLine("workingFolder (" + workingFolder.current.ToString() + ") " + workingFolder.path.ToString());
#endif
                if (workingFolder.current == -1)
                {
                    foreach (WorkingFoldersWorkingFolderShortcutFolder shortcutFolder in workingFolder.ShortcutFolder ?? new WorkingFoldersWorkingFolderShortcutFolder[0])
                    {
#if DEBUG
                        Debug.WriteLine("shortcutFolder (" + shortcutFolder.current.ToString() + ") " + shortcutFolder.path);
    #endif
                        if (shortcutFolder.current == -1)
                        {
                            Debug.WriteLine("Returning the current project path: " + shortcutFolder.path);
                            return shortcutFolder.path;
                        }
                    }

                }
            }
            return null;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class WorkingFoldersWorkingFolder
    {

        private WorkingFoldersWorkingFolderShortcutFolder[] shortcutFolderField;

        private string pathField;

        private sbyte currentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ShortcutFolder")]
        public WorkingFoldersWorkingFolderShortcutFolder[] ShortcutFolder
        {
            get
            {
                return this.shortcutFolderField;
            }
            set
            {
                this.shortcutFolderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sbyte current
        {
            get
            {
                return this.currentField;
            }
            set
            {
                this.currentField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class WorkingFoldersWorkingFolderShortcutFolder
    {

        private string pathField;

        private string descField;

        private sbyte currentField;

        private string uuidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sbyte current
        {
            get
            {
                return this.currentField;
            }
            set
            {
                this.currentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }
    }
}
