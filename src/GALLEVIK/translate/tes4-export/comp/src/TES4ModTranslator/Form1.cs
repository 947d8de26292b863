/*
 * Runs a Windows Forms editor that loads a plugin, shows the EDID and FULL name pairs of its
 * records in one grid per record type, and writes edited names and descriptions back into the
 * plugin. loadPlugin resets all state and calls addData, which walks every group record, passes
 * each record to addTabPage and collects book, class, race, birthsign and script texts into Class1
 * lists keyed by 1-based group and record counters. Translations are looked up in tab-separated
 * files in the data and extra folders beside the executable; generateDB fills data from the master
 * file, while the Database menu items append tagged rows to extra. Saving calls updatePluginData,
 * which finds each record again by repeating the same count. The grids in dgvList must stay in the
 * same order as the tab pages, since every handler maps a tab to its grid through SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Nini.Config;

using TESPluginParser;

namespace TES4ModTranslator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by loadPlugin to the parsed plugin and null until the first open; Save, Save as,
        /// tag-all and add-to-DB return early while it is null.
        /// </summary>
        private Plugin p;
        /// <summary>
        /// Loaded by the constructor from Application-configuration.xml beside the executable; it
        /// supplies the translated UI texts and remembers the last ESP folder.
        /// </summary>
        private XmlConfigSource myConfigSource;
        /// <summary>
        /// True only when that file existed at startup; every configuration access checks this
        /// first, because myConfigSource stays null otherwise.
        /// </summary>
        private Boolean gConfigSourceExists;

        //List of data grid views
        private List<DataGridView> dgvList = new List<System.Windows.Forms.DataGridView>();

        //List of exotic records
        List<Class1> bookList = new List<Class1>();
        /// <summary>
        /// Script entries from SCPT records whose SCTX text differs from the stored copy; they are
        /// written back into SCTX rather than DESC.
        /// </summary>
        List<Class1> scptList = new List<Class1>();
        /// <summary>
        /// bsgnList, raceList and clasList hold the same kind of entries for birthsigns, races and
        /// classes; together with bookList they are handled as a group of four in the order book,
        /// bsgn, clas, race, which saveClass1ItemType relies on to pick file extensions.
        /// </summary>
        List<Class1> bsgnList = new List<Class1>();
        List<Class1> raceList = new List<Class1>();
        List<Class1> clasList = new List<Class1>();

        /// <summary>
        /// Reads the configuration before InitializeComponent so that gConfigSourceExists is known,
        /// then replaces the designer's menu texts and tooltips with translated ones; without the
        /// file the designer texts stay.
        /// </summary>
        public Form1()
        {
            // The file name is fixed; a missing file is not treated as an error and just leaves
            // the UI in its designer texts.
            string configSource = System.Windows.Forms.Application.StartupPath + "\\Application-configuration.xml";
            if (File.Exists(configSource))
            {
                this.myConfigSource = new XmlConfigSource(configSource);
                gConfigSourceExists = true;
            }
            // Must run before the texts below are set, since it creates the menu items they write
            // to.
            InitializeComponent();

            if (gConfigSourceExists)
            {
                // Each call passes section, key and the text to use when the key is absent, so a
                // partial configuration file still yields a complete menu.
                fileToolStripMenuItem.Text = translate("Menu", "File", "File");
                openToolStripMenuItem.Text = translate("Menu", "Open...", "Open...");
                saveToolStripMenuItem.Text = translate("Menu", "Save", "Save");
                saveAsToolStripMenuItem.Text = translate("Menu", "SaveAs", "Save as...");
                closeToolStripMenuItem.Text = translate("Menu", "Close", "Close");
                exitToolStripMenuItem.Text = translate("Menu", "Exit", "Exit");
                databaseToolStripMenuItem.Text = translate("Menu", "Database", "Database");
                generateToolStripMenuItem.Text = translate("Menu", "Generate", "Generate");
                addCSVToYourBDToolStripMenuItem.Text = translate("Menu", "Add2YourDB", "Add to your DB");
                tagAllAsTToolStripMenuItem.Text = translate("Menu", "TagAllAsT", "Tag all as \"T\"");
                openToolStripMenuItem1.Text = translate("Menu", "Load", "Load...");
                // Reuses the File menu's SaveAs key, so both Save as items show the same
                // translated text.
                saveToolStripMenuItem1.Text = translate("Menu", "SaveAs", "Save as...");
                editToolStripMenuItem.Text = translate("Menu", "Edit", "Edit");
                booksToolStripMenuItem.Text = translate("Menu", "Books", "Books");
                classToolStripMenuItem.Text = translate("Menu", "Class", "Class");
                racesToolStripMenuItem.Text = translate("Menu", "Races", "Races");
                birthsignsToolStripMenuItem.Text = translate("Menu", "Birthsigns", "Birthsigns");
                scriptsToolStripMenuItem.Text = translate("Menu", "Scripts", "Scripts");
                dialogsToolStripMenuItem.Text = translate("Menu", "Dialogs", "Dialogs");
                helpToolStripMenuItem.Text = translate("Menu", "Help", "Help");
                aboutToolStripMenuItem.Text = translate("Menu", "About", "About");
                // Tooltips come from their own Tooltips section; when a key is absent the default
                // given here replaces the designer tooltip.
                openToolStripMenuItem.ToolTipText = translate("Tooltips", "OpenESP", "Open ESP file");
                saveToolStripMenuItem.ToolTipText = translate("Tooltips", "OverwriteCurrentESP", "Overwrite current ESP");
                saveAsToolStripMenuItem.ToolTipText = translate("Tooltips", "SaveNewESP", "Save as new ESP");
                closeToolStripMenuItem.ToolTipText = translate("Tooltips", "CloseESP", "Close current ESP");
                exitToolStripMenuItem.ToolTipText = translate("Tooltips", "ExitApp", "Exit application");
                generateToolStripMenuItem.ToolTipText = translate("Tooltips", "GenerateNew", "Generate a new database");
                addCSVToYourBDToolStripMenuItem.ToolTipText = translate("Tooltips", "AddDB", "Add to your own DB");
                openToolStripMenuItem1.ToolTipText = translate("Tooltips", "LoadCSV", "Load a previously CSV saved file");
                saveToolStripMenuItem1.ToolTipText = translate("Tooltips", "SaveCSV", "Save new translated items to a CSV file");
                tagAllAsTToolStripMenuItem.ToolTipText = translate("Tooltips", "TagESP", "Tag all items as T");
                booksToolStripMenuItem.ToolTipText = translate("Tooltips", "EditBooks", "Edit books contents");
                classToolStripMenuItem.ToolTipText = translate("Tooltips", "EditClass", "Edit PC and NPC class descriptions");
                racesToolStripMenuItem.ToolTipText = translate("Tooltips", "EditRaces", "Edit PC and NPC races");
                birthsignsToolStripMenuItem.ToolTipText = translate("Tooltips", "EditBirths", "Edit birthsigns descriptions");
                scriptsToolStripMenuItem.ToolTipText = translate("Tooltips", "EditScripts", "Edit scripts contents");
                dialogsToolStripMenuItem.ToolTipText = translate("Tooltips", "EditDialogs", "Edit dialogs");
                helpToolStripMenuItem.ToolTipText = translate("Tooltips", "ShowHelp", "Show help");
                aboutToolStripMenuItem.ToolTipText = translate("Tooltips", "ShowAbout", "Show about box");
            }
        }

        /// <summary>
        /// Opens a plugin and rebuilds the whole view. Tabs, grids and the five text lists are
        /// emptied first so that no index from an earlier plugin can point into the new one. An
        /// exception from the Plugin constructor reaches the caller, which shows it; by then the
        /// old tabs are already gone.
        /// </summary>
        private void loadPlugin(string pluginName)
        {
            tabControl1.TabPages.Clear();
            dgvList.Clear();
            bookList.Clear();
            scptList.Clear();
            bsgnList.Clear();
            raceList.Clear();
            clasList.Clear();
            // addData reads p, so p has to be assigned before that call.
            p = new Plugin(pluginName);
            addData();
            this.Text = "TES4ModTranslator: " + p.Name;
        }

        /// <summary>
        /// Walks the plugin once, building the grids through addTabPage and filling the text lists,
        /// then drops the tabs whose grid got no rows. groupIdx counts only group records and
        /// recordIdx counts records across all groups without resetting, both starting at 1; with
        /// three records in the first group, the first record of the second group gets groupIdx 2
        /// and recordIdx 4. These pairs go into the hidden grid columns and into each Class1 entry,
        /// and updatePluginData finds records by repeating exactly this count.
        /// </summary>
        private void addData()
        {
            int groupIdx = 0;
            int recordIdx = 0;
            // The tab control stays hidden while pages are added and selected, and is shown again
            // at the end.
            tabControl1.Hide();
            Cursor.Current = Cursors.WaitCursor;

            // Top-level entries that are not GroupRecord are skipped and advance neither counter.
            foreach (Rec group in p.Records)
            {
                if (group is GroupRecord)
                {
                    groupIdx++;
                    foreach (Record rec in ((GroupRecord)group).Records)
                    {
                        // Incremented before the type filter, so skipped record types still use up
                        // a number and the count matches the unfiltered walk in updatePluginData.
                        recordIdx++;
                        // These eleven types get no row and no text entry; every other type, BOOK,
                        // CLAS, RACE, BSGN and SCPT included, goes through addTabPage.
                        if  ( (rec.Name != "DIAL") && (rec.Name != "GLOB") && (rec.Name != "INFO") &&
                                (rec.Name != "LIGH") && (rec.Name != "PACK") && (rec.Name != "REFR") && (rec.Name != "LVLI") && 
                                (rec.Name != "SOUN") && (rec.Name != "PGRD") && (rec.Name != "QUST") && (rec.Name != "STAT") ) 
                        {
                            addTabPage(rec, groupIdx, recordIdx);

                            //Book, Class, Race, Birthsign
                            if ((rec.Name == "BOOK") || (rec.Name == "CLAS") || (rec.Name == "RACE") || (rec.Name == "BSGN"))
                            {
                                // For text records the DESC text is compared with the stored copy,
                                // and only records whose text differs are listed for editing.
                                string eId = null;
                                string desc = null;
                                // Entries start in state X; updatePluginData writes them back only
                                // once their State has become V or T.
                                string newDesc = "X";
                                // Stays empty when neither stored file exists, so any non-empty
                                // DESC then counts as different.
                                string fileDesc = "";
                                Class1 c1 = new Class1();
                                Boolean foundFile = false;

                                // When a subrecord name appears more than once, the last EDID and
                                // DESC win.
                                foreach (SubRecord subrec in rec.SubRecords)
                                {
                                    if (subrec.Name == "EDID")
                                    {
                                        eId = subrec.GetStrData();
                                    }
                                    if (subrec.Name == "DESC")
                                    {
                                        desc = subrec.GetStrData();
                                    }
                                }

                                // Same extensions generateDB uses when it writes the original
                                // texts, so the files it created are found here.
                                String extension = "";
                                switch (rec.Name)
                                {
                                    case "BOOK" :  extension = ".book";
                                                   break;
                                    case "CLAS" :  extension = ".clas";
                                                   break;
                                    case "RACE" :  extension = ".race";
                                                   break;
                                    case "BSGN":  extension = ".bsgn";
                                                   break;
                                }                                
                                // With no EDID the null eId concatenates as empty text, so the
                                // path ends in the bare extension.
                                string originalFilePath = System.Windows.Forms.Application.StartupPath + "\\data\\" + eId + extension;
                                string userFilePath = System.Windows.Forms.Application.StartupPath + "\\extra\\" + eId + extension;
                                // Order matters: the user copy in extra is read after the original
                                // in data, so when both exist fileDesc ends up holding the user
                                // copy.
                                String[] fileList = { originalFilePath, userFilePath };

                                //Read from the most up to date version (DESC) or KeepOriginal (DESC)
                                for (int i = 0; i < fileList.Length; ++i)
                                {
                                    foundFile = File.Exists(fileList[i]);
                                    if (foundFile)
                                    {
                                        // The file is read whole, line breaks included, and
                                        // compared with DESC exactly as read.
                                        using (TextReader tr = new StreamReader(fileList[i]))
                                        {
                                            fileDesc = tr.ReadToEnd();
                                        }
                                    }
                                }                                

                                // Unequal texts put the record on its list, including a missing
                                // DESC, since CompareTo of any string with null is nonzero; equal
                                // texts create no entry.
                                if (fileDesc.CompareTo(desc) != 0)
                                {
                                    //I have a new desc, or
                                    //I have a user provided desc, and the original one is different

                                    //Store original description data for later usage
                                    c1 = new Class1(newDesc, eId, desc, fileDesc, groupIdx, recordIdx);

                                    switch (rec.Name)
                                    {
                                        // The first entry of a kind enables its Edit menu item;
                                        // the item stays enabled until Close disables it.
                                        case "BOOK" :  bookList.Add(c1);
                                                       if (!booksToolStripMenuItem.Enabled)
                                                       {
                                                            booksToolStripMenuItem.Enabled = true;
                                                       }
                                                       break;
                                        case "CLAS" :  clasList.Add(c1);
                                                       if (!classToolStripMenuItem.Enabled)
                                                       {
                                                           classToolStripMenuItem.Enabled = true;
                                                       }
                                                       break;
                                        case "RACE" :  raceList.Add(c1);
                                                       if (!racesToolStripMenuItem.Enabled)
                                                       {
                                                           racesToolStripMenuItem.Enabled = true;
                                                       }
                                                       break;
                                        case "BSGN":  bsgnList.Add(c1);
                                                       if (!birthsignsToolStripMenuItem.Enabled)
                                                       {
                                                           birthsignsToolStripMenuItem.Enabled = true;
                                                       }
                                                       break;
                                    }
                                }
                            }

                            //Script
                            if (rec.Name == "SCPT")
                            {
                                // Same scheme as above for SCPT records, using the SCTX script
                                // source and the .scpt files in data and extra.
                                string eId = null;
                                string txt = null;
                                string newTxt = "X";
                                string fileTxt = "";
                                Class1 c1 = new Class1();
                                Boolean foundFile = false;

                                foreach (SubRecord subrec in rec.SubRecords)
                                {
                                    if (subrec.Name == "EDID")
                                    {
                                        eId = subrec.GetStrData();
                                    }
                                    if (subrec.Name == "SCTX")
                                    {
                                        txt = subrec.GetStrData();
                                    }
                                }

                                String extension = ".scpt";                                                              
                                string originalFilePath = System.Windows.Forms.Application.StartupPath + "\\data\\" + eId + extension;
                                string userFilePath = System.Windows.Forms.Application.StartupPath + "\\extra\\" + eId + extension;
                                String[] fileList = { originalFilePath, userFilePath };

                                //Read from the most up to date version (DESC) or KeepOriginal (DESC)
                                for (int i = 0; i < fileList.Length; ++i)
                                {
                                    foundFile = File.Exists(fileList[i]);
                                    if (foundFile)
                                    {
                                        using (TextReader tr = new StreamReader(fileList[i]))
                                        {
                                            fileTxt = tr.ReadToEnd();
                                        }
                                    }
                                }

                                // With no stored file fileTxt stays empty, so any non-empty script
                                // is listed; a matching stored copy keeps the script off the list.
                                if (fileTxt.CompareTo(txt) != 0)
                                {
                                    //I have a new script, or
                                    //I have a user provided script, and the original one is different

                                    //Store original description data for later usage
                                    c1 = new Class1(newTxt, eId, txt, fileTxt, groupIdx, recordIdx);
                                    scptList.Add(c1);
                                    if (!scriptsToolStripMenuItem.Enabled)
                                    {
                                        scriptsToolStripMenuItem.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Remove empty tabPages
            //(from a copy: Mono's TabPages enumerator sees the removals)
            foreach (TabPage tp in new ArrayList(tabControl1.TabPages))
            {
                // Selecting each page is how the loop gets its current index; indexes shift after
                // every removal, so the index is read afresh per page instead of being counted.
                tabControl1.SelectedTab = tp;
                int idx = tabControl1.SelectedIndex;

                // The grid and the page are removed at the same index to keep dgvList aligned with
                // the tabs. A tab is empty when none of its records had both EDID and FULL.
                if (dgvList[idx].RowCount == 0)
                {
                    dgvList.Remove(dgvList[idx]);
                    tabControl1.TabPages.RemoveAt(idx);
                }
            }

            tabControl1.Show();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds one row for rec to the grid of its record type, creating the tab page and grid on
        /// first use. gPos and rPos are the counters from addData and land in the two hidden
        /// columns. The row's flag is V when a translated name was found in a CSV file and X
        /// otherwise; a record without both EDID and FULL gets no row.
        /// </summary>
        private void addTabPage(Record rec, int gPos, int rPos)
        {
            //Tab page name
            String tabPageName = rec.Name;
            TabPage tabPage = null;
            //Row data
            string[] row = new string[] {" ", " ", " ", " ", " ", " " };
            //EditorId, Full, userFull...
            string eId = null;
            string full = null;
            string userFull = null;
            string tmpData = null;
            // Set once a CSV line matched, which stops the lookup from running again after later
            // subrecords.
            bool translatableFound = false;
            DataGridView dgv = null;

            //Search for an existing tab for current rec ...
            foreach (TabPage tp in tabControl1.TabPages)
            {
                // Tabs are named after the four-letter record type, so one tab collects every
                // record of that type across all groups.
                if (tp.Name == tabPageName)
                {
                    tabControl1.SelectedTab = tp;
                    tabPage = tp;
                    // Valid only because dgvList is appended in the same order as pages are added
                    // below.
                    int idx = tabControl1.SelectedIndex;
                    dgv = dgvList[idx];
                	break;
                }
            }

            //... none found, create new one!
            if (tabPage == null)
            {
                tabPage = new TabPage( tabPageName );
                tabPage.Name = tabPageName;
                // Page and grid are appended together so that their indexes stay equal.
                tabControl1.Controls.Add(tabPage);
                tabControl1.SelectedTab = tabPage;
                
                //Add data grid view to current tab page
                dgv = new DataGridView();
                dgvList.Add(dgv);

                // Six columns: flag, editor ID, original name, editable translated name, and two
                // hidden ones holding the group and record counters. Other handlers address them
                // by index 0 to 5 and by the name FLAG, so neither order nor names may change.
                DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                
                col0.HeaderText = "F";
                col0.Name = "FLAG";
                col0.ReadOnly = true;
                
                col1.HeaderText = "ID";
                col1.Name = "espId";
                col1.ReadOnly = true;
            
                col2.HeaderText = "Original Name";
                col2.Name = "espFull";
                col2.ReadOnly = true;
            
                col3.HeaderText = "Translated Name";
                col3.Name = "userFull";
                
                // Hidden counter columns; updatePluginData parses them back with Convert.ToInt32.
                col4.ReadOnly = true;
                col4.Visible = false;
                
                col5.ReadOnly = true;
                col5.Visible = false;

                // No blank new-row line, so every entry in Rows is a real record; other handlers
                // call ToString on the cells of every row.
                dgv.AllowUserToAddRows = false;
                
                dgv.Columns.AddRange(new DataGridViewColumn[] { col0, col1, col2, col3, col4, col5 });
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgv.Dock = System.Windows.Forms.DockStyle.Fill;

                // Any later cell edit marks its row T through dgv_CellValueChanged.
                dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
                
                tabPage.Controls.Add(dgv);
            }
            //Now search for EDID and FULL, next check for a user supplied name
            foreach (SubRecord subrec in rec.SubRecords)
            {
                if (subrec.Name == "EDID")
                {
                    eId = subrec.GetStrData();
                }
                if (subrec.Name == "FULL")
                {
                    full = subrec.GetStrData();
                }
                
                // The check runs after every subrecord, so the lookup starts as soon as both EDID
                // and FULL have been seen, whatever their order; until a match is found it repeats
                // after each later subrecord, resetting userFull to the original name first.
                if (eId != null && full != null && !translatableFound)
                {
                    userFull = full;
                    tmpData = "X";

                    //CSV
                    string csvOridFile = System.Windows.Forms.Application.StartupPath + "\\data\\" + tabPageName + ".csv";
                    string csvUserFile = System.Windows.Forms.Application.StartupPath + "\\extra\\" + tabPageName + ".csv";
                    String[] csvFileList = { csvOridFile, csvUserFile };
                    
                    int size = csvFileList.Length;                    
                    for( int i = 0; i < size; ++i)
                    {
                        bool foundFile = File.Exists(csvFileList[i]);
                        if (foundFile)
                        {
                            TextReader tr = new StreamReader(csvFileList[i]);
                            while (tr.Peek() != -1)
                            {
                                // Each line is expected as editor ID, tab, translated name, the
                                // layout addCSVToYourBDToolStripMenuItem_Click writes; fields
                                // after the second are ignored.
                                string[] data = tr.ReadLine().Split('\t');

                                if (data[0] == eId)
                                {
                                    // V marks a name taken from a translation file rather than
                                    // typed by the user.
                                    tmpData = "V";
                                    userFull = data[1];
                                    translatableFound = true;
                                }
                            }
                            tr.Close();
                        }
                    }
                }
            }
  
			//Store ...
            if (eId != null && full != null)
            {
                // For a record counted fourth overall in the second group with no CSV match, the
                // row becomes X, its ID, its name twice, 2 and 4.
                row = new string[] {tmpData, eId, full, userFull, gPos.ToString(), rPos.ToString() };

                //Add current row            
                //(Mono raises CellValueChanged while Rows.Add fills the row: keep the flag given above)
                dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgv_CellValueChanged);
                dgv.Rows.Add(row);
                dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            }
        }

        /// <summary>
        /// Reads the game's install folder from the machine-wide registry key opened below,
        /// read-only; returns null when that key does not exist.
        /// </summary>
        private string oblivionInstallPath()
        {
            RegistryKey key = Registry.LocalMachine;
            key = key.OpenSubKey("SOFTWARE\\Bethesda Softworks\\Oblivion", false);
            if (key == null)
            {
                return null;
            }

            string oblInstallPath = key.GetValue("Installed Path").ToString();
            return oblInstallPath;
        }

        /// <summary>
        /// Builds the original-text database in the data folder from the master file: for each
        /// listed record type it appends one line of editor ID, tab and FULL name to
        /// data/&lt;type&gt;.csv, and writes the DESC or SCTX text of some types to a file per
        /// editor ID. The CSV files are opened in append mode, so a second run adds the same lines
        /// again; the text files are recreated each time. Start and end are logged to TES4MT.log.
        /// </summary>
        private void generateDB()
        {
            logMessageToFile("DB Generation Start Time");
            // Stops with an error box before any file is touched when no install folder is
            // registered.
            string oblInstallPath = oblivionInstallPath();
            if (oblInstallPath == null)
            {
                MessageBox.Show("Oblivion installation not found in the registry", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The master file is taken from the data subfolder of the install folder.
            string oblivionESMFile = oblInstallPath + "\\data\\Oblivion.esm";
            Plugin oblivion = new Plugin(oblivionESMFile);

            foreach (Rec group in oblivion.Records)
            {
                if (group is GroupRecord)
                {
                    foreach (Record rec in ((GroupRecord)group).Records)
                    {
                        string filePath = System.Windows.Forms.Application.StartupPath + "\\data\\";
                        string csvFilePath = null;
                        // Types in the first case list are exported; all others, including the
                        // second list, reach the default branch and are skipped. Some exported
                        // types, such as REFR and LIGH, get a CSV file here even though addData
                        // never shows them.
                        switch (rec.Name)
                        {
                            //Extract data @ std csv file
                            case "ACTI":
                            case "ALCH":
                            case "AMMO":
                            case "APPA":
                            case "ARMO":
                            case "BOOK":
                            case "BSGN":
                            case "CELL":
                            case "CLAS":
                            case "CLOT":
                            case "CONT":
                            case "CREA":
                            case "DOOR":
                            case "EYES":
                            case "FACT":
                            case "FLOR":
                            case "FURN":
                            case "HAIR":
                            case "INGR":
                            case "KEYM":
                            case "LIGH":
                            case "MISC":
                            case "MGEF":
                            case "NPC_":
                            case "RACE":
                            case "REFR":
                            case "SGST":
                            case "SLGM":
                            case "SPEL":
                            case "WEAP":
                            case "WRLD":                                
                            case "SCPT":
                            case "SKIL":
                            case "QUST":
                            case "REGN":
                                csvFilePath = filePath + rec.Name + ".csv"; //Original file
                                // buffer collects one output line, firstPass means an EDID was
                                // seen and not yet written, and eIdDone means a FULL was seen. For
                                // EDID Foo then FULL Bar the buffer goes Foo, Foo plus tab, Foo
                                // tab Bar and is written once; a FULL with no EDID before it is
                                // never written.
                                string buffer = null;
                                string eId = null;
                                bool firstPass = false;
                                bool eIdDone = false;
                                foreach (SubRecord subrec in rec.SubRecords)
                                {
                                    if (subrec.Name == "EDID")
                                    {
                                        // Appending to a null string starts from empty text.
                                        buffer   += subrec.GetStrData();
                                        eId       = buffer;
                                        buffer   += '\t';
                                        firstPass = true;
                                    }
                                    if (subrec.Name == "FULL")
                                    {
                                        buffer += subrec.GetStrData();
                                        eIdDone = true;
                                    }
                                    // The line is written as soon as both flags are set, and both
                                    // are then cleared so it goes out once.
                                    if (eIdDone)
                                    {
                                        if (firstPass)
                                        {
                                            // Store our data
                                            using (StreamWriter sw = File.AppendText(csvFilePath))
                                            {
                                                sw.WriteLine(buffer);
                                            }
                                            firstPass = false;
                                            eIdDone = false;
                                        }
                                    }

                                    // The file name uses the eId read so far in this record; each
                                    // type has its own extension, matching the ones addData and
                                    // saveClass1ItemType use.
                                    if ((rec.Name == "BOOK") && (subrec.Name == "DESC"))
                                    {
                                        //Store .book description data for later usage
                                        String desc = subrec.GetStrData();
                                        String extension = ".book";
                                        String bOriginalDescPath = filePath + eId + extension;

                                        // CreateText replaces an existing file, and WriteLine adds
                                        // a line break after the text.
                                        StreamWriter bsw = File.CreateText(bOriginalDescPath);
                                        bsw.WriteLine(desc);
                                        bsw.Close();
                                    }
                                    if ((rec.Name == "SCPT") && (subrec.Name == "SCTX"))
                                    {
                                        //Store script description data for later usage
                                        string script= subrec.GetStrData();
                                        String extension = ".scpt";
                                        String sOriginalDescPath = filePath + eId + extension;

                                        StreamWriter ssw = File.CreateText(sOriginalDescPath);
                                        ssw.WriteLine(script);
                                        ssw.Close();
                                    }
                                    if ((rec.Name == "CLAS") && (subrec.Name == "DESC"))
                                    {
                                        //Store class description data for later usage
                                        String desc = subrec.GetStrData();
                                        String extension = ".clas";
                                        String cOriginalDescPath = filePath + eId + extension;

                                        StreamWriter csw = File.CreateText(cOriginalDescPath);
                                        csw.WriteLine(desc);
                                        csw.Close();
                                    }
                                    if ((rec.Name == "RACE") && (subrec.Name == "DESC"))
                                    {
                                        //Store race description data for later usage
                                        String desc = subrec.GetStrData();
                                        String extension = ".race";
                                        String rOriginalDescPath = filePath + eId + extension;

                                        StreamWriter rsw = File.CreateText(rOriginalDescPath);
                                        rsw.WriteLine(desc);
                                        rsw.Close();
                                    }
                                    // Magic effect texts are exported as .mgef files as well,
                                    // though addData reads no .mgef files.
                                    if ((rec.Name == "MGEF") && (subrec.Name == "DESC"))
                                    {
                                        //Store magic effect description data for later usage
                                        String desc = subrec.GetStrData();
                                        String extension = ".mgef";
                                        String rOriginalDescPath = filePath + eId + extension;

                                        StreamWriter rsw = File.CreateText(rOriginalDescPath);
                                        rsw.WriteLine(desc);
                                        rsw.Close();
                                    }
                                    if ((rec.Name == "BSGN") && (subrec.Name == "DESC"))
                                    {
                                        //Store birthsign description data for later usage
                                        String desc = subrec.GetStrData();
                                        String extension = ".bsgn";
                                        String bOriginalDescPath = filePath + eId + extension;

                                        StreamWriter bsw = File.CreateText(bOriginalDescPath);
                                        bsw.WriteLine(desc);
                                        bsw.Close();
                                    }

                                    if ((rec.Name == "LCSR") && (subrec.Name == "DESC"))
                                    {
                                        //Store LCSR description data for later usage
                                        String desc = subrec.GetStrData();
                                        String extension = ".lcsr";
                                        String bOriginalDescPath = filePath + eId + extension;

                                        StreamWriter bsw = File.CreateText(bOriginalDescPath);
                                        bsw.WriteLine(desc);
                                        bsw.Close();
                                    }
                                }

                                break;

                            case "DIAL":
                            case "GLOB":
                            case "INFO":
                            case "PACK":
                            case "LVLI":
                            case "SOUN":
                            case "PGRD":
                            case "STAT":
                            default:
                                break;
                        }
                    }
                }
            }
            logMessageToFile("DB Generation End Time");
        }

        private void generateToolStripMenuItem_Click(object sender, EventArgs e)
        {
           generateDB();
        }

        /// <summary>
        /// Lets the user pick a plugin, starting in the folder remembered in the General section of
        /// the configuration, and stores the chosen folder when it changed. The file is then loaded
        /// with loadPlugin; a failure there or while saving the folder is shown as an error box.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename;
            string dirReg = null;

            //Get last espPath from config file
            if (gConfigSourceExists)
            {
                dirReg = myConfigSource.Configs["General"].GetString("ESP Location");
            }

            // Falls back to the executable's folder when no configuration exists or the stored
            // value is empty.
            if (dirReg == null || dirReg.Length == 0)
            {
                openFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            }
            else
            {
                openFileDialog.InitialDirectory = dirReg;
            }
            openFileDialog.FilterIndex = 0;
            openFileDialog.FileName = "";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                filename = openFileDialog.FileName;

                try
                {
                    // The file's parent folder is compared with the earlier value so the
                    // configuration file is only saved on a change.
                    string espPath = Directory.GetParent(filename).ToString();
                    if (gConfigSourceExists && espPath != dirReg)
                    {
                        //Store espPath @ config file
                        myConfigSource.Configs["General"].Set("ESP Location", espPath);
                        myConfigSource.Save();
                    }
                    loadPlugin(filename);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading ESP file: (" + ex.Message + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads a file written by saveToolStripMenuItem1_Click and applies it to the open grids:
        /// each line holds record type, editor ID and translated name separated by tabs. Every row
        /// whose tab name and editor ID match receives the name and the flag T; lines for types
        /// without a tab change nothing.
        /// </summary>
        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\extra";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                DataGridView dgv = null;

                try
                {
                    TextReader tr = new StreamReader(filename);
                    // Lines written by this program end with a carriage return only, which
                    // ReadLine accepts as a line end.
                    while (tr.Peek() != -1)
                    {                        
                        string[] data = tr.ReadLine().Split('\t');
                        // Each line scans every page, selecting it to find its grid, so the work
                        // grows with the number of lines times the number of rows.
                        foreach ( TabPage tabPage in tabControl1.TabPages )
                        {
                            tabControl1.SelectedTab = tabPage;
                            int idx = tabControl1.SelectedIndex;
                            dgv = dgvList[idx];

                            if( tabPage.Name == data[0] )
	                        {
                                foreach (DataGridViewRow row in dgv.Rows)
                                {
                                    string eId = row.Cells[1].Value.ToString();

                                    if (eId == data[1])
                                    {
                                        // Setting column 3 next also raises CellValueChanged,
                                        // whose handler sets FLAG to T again.
                                        row.Cells[0].Value = "T";
                                        row.Cells[3].Value = data[2];
                                    }
                                }
                            }
                        }
                    }
                    // A matching line with fewer than three fields throws and ends the load with
                    // an error box; rows changed before that keep their new values.
                    tr.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error reading CSV file: (" + ex.Message + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Overwrites the plugin after a Yes answer: updatePluginData copies grid and text-list
        /// edits into p, then p.Save writes it out under p.Name.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //No plugin opened yet
            if (p == null)
            {
                return;
            }
            if (MessageBox.Show("Overwritte current ESP ?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                updatePluginData();
                p.Save(p.Name);
            }
        }

        /// <summary>
        /// Copies edits into the loaded plugin. For every grid row the translated name is written
        /// into the FULL subrecord; for text entries in state V or T, Content goes into DESC, or
        /// into SCTX for scripts. Each target is found by walking p.Records again with the same
        /// 1-based group and running record counters as addData, so the record order in p must not
        /// change between load and save.
        /// </summary>
        private void updatePluginData()
        {
            DataGridView dgv = null;
            // -1 matches no record, since both counters start at 1.
            int gPos = -1;
            int rPos = -1;
            //Update all plugin data (ESP stuff)
            foreach (TabPage tp in tabControl1.TabPages)
            {
                tabControl1.SelectedTab = tp;
                int idx = tabControl1.SelectedIndex;
                dgv = dgvList[idx];

                // Every row is written, not only edited ones; an untouched X row writes its
                // original name back.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    string fullStr = row.Cells[3].Value.ToString();

                    try
                    {
                        // When parsing fails a message is shown and the row is still processed
                        // with whatever gPos and rPos held before.
                        gPos = System.Convert.ToInt32(row.Cells[4].Value.ToString());
                        rPos = System.Convert.ToInt32(row.Cells[5].Value.ToString());
                    }
                    catch (System.ArgumentNullException argNullE)
                    {
                        string err = "String is null";
                        MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (System.FormatException formatE)
                    {
                        string err = "String does not consist of an optional sign followed by a series of digits.";
                        MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (System.OverflowException oE)
                    {
                        string err = "Overflow in string to int conversion.";
                        MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Each char becomes one byte by keeping its low eight bits; the array is one
                    // longer than the text and new arrays are zero-filled, so the data ends in a
                    // zero byte. For example Sword becomes five letter bytes and a 0, six bytes in
                    // all.
                    byte[] fullBytes = new byte[fullStr.Length+1];

                    for ( int i = 0 ; i < fullStr.Length ; ++i)
                    {
                        fullBytes[i] = (byte) fullStr[i];
                    }

                    int gCount = 0;
                    int rCount = 0;
                    foreach (Rec group in p.Records)
                    {
                        if (group is GroupRecord)
                        {
                            gCount++;
                            foreach (Record rec in ((GroupRecord)group).Records)
                            {
                                rCount++;
                                // Besides the position pair, the record at that position must also
                                // be of the tab's type.
                                if (rec.Name == tp.Name &&
                                    gCount == gPos &&
                                    rCount == rPos)
                                {
                                    foreach (SubRecord subrec in rec.SubRecords)
                                    {
                                        if (subrec.Name == "FULL")
                                        {
                                            // Every FULL subrecord of the matched record receives
                                            // the new bytes.
                                            subrec.SetData(fullBytes);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Update Class1 data (BOOK, CLAS, RACE, "BSGN")
            ArrayList cList = new ArrayList();
            // The four description lists are grouped so one loop handles them; order does not
            // matter here because all of them write DESC.
            cList.Capacity = 4;
            cList.Add(bookList);
            cList.Add(bsgnList);
            cList.Add(clasList);
            cList.Add(raceList);
            
            foreach (List<Class1> list in cList)
	        {
                for (int i = 0; i < list.Count; ++i)
                {
                    string strc = list[i].Content;

                    try
                    {
                        gPos = System.Convert.ToInt32(list[i].GrpIndex.ToString());
                        rPos = System.Convert.ToInt32(list[i].RecIndex.ToString());
                    }
                    catch (System.ArgumentNullException argNullE)
                    {
                        string err = "String is null";
                        MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (System.FormatException formatE)
                    {
                        string err = "String does not consist of an optional sign followed by a series of digits.";
                        MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (System.OverflowException oE)
                    {
                        string err = "Overflow in string to int conversion.";
                        MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    byte[] bytesStr = new byte[strc.Length+1];

                    for (int j = 0; j < strc.Length; ++j)
                    {
                        bytesStr[j] = (byte)strc[j];
                    }

                    int gCount = 0;
                    int rCount = 0;
                    foreach (Rec group in p.Records)
                    {
                        if (group is GroupRecord)
                        {
                            gCount++;
                            foreach (Record rec in ((GroupRecord)group).Records)
                            {
                                rCount++;
                                // Unlike the grid loop there is no type check; the position pair
                                // alone selects the record.
                                if (gCount == gPos &&
                                    rCount == rPos)
                                {
                                    // Entries still in state X are skipped, so their plugin text
                                    // stays untouched.
                                    if (list[i].State == "V" ||
                                        list[i].State == "T") 
                                    {
                                        foreach (SubRecord subrec in rec.SubRecords)
                                        {
                                            if (subrec.Name == "DESC")
                                            {
                                                subrec.SetData(bytesStr);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Update Class1 data (SCPT)
            for (int i = 0; i < scptList.Count; ++i)
            {
                // Scripts follow the same steps, replacing the SCTX source text with Content.
                string strc = scptList[i].Content;

                try
                {
                    gPos = System.Convert.ToInt32(scptList[i].GrpIndex.ToString());
                    rPos = System.Convert.ToInt32(scptList[i].RecIndex.ToString());
                }
                catch (System.ArgumentNullException argNullE)
                {
                    string err = "String is null";
                    MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.FormatException formatE)
                {
                    string err = "String does not consist of an optional sign followed by a series of digits.";
                    MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.OverflowException oE)
                {
                    string err = "Overflow in string to int conversion.";
                    MessageBox.Show(err, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                byte[] bytesStr = new byte[strc.Length + 1];

                for (int j = 0; j < strc.Length; ++j)
                {
                    bytesStr[j] = (byte)strc[j];
                }

                int gCount = 0;
                int rCount = 0;
                foreach (Rec group in p.Records)
                {
                    if (group is GroupRecord)
                    {
                        gCount++;
                        foreach (Record rec in ((GroupRecord)group).Records)
                        {
                            rCount++;
                            if (gCount == gPos &&
                                rCount == rPos)
                            {
                                if (scptList[i].State == "V" ||
                                    scptList[i].State == "T")
                                {
                                    foreach (SubRecord subrec in rec.SubRecords)
                                    {
                                        if (subrec.Name == "SCTX")
                                        {
                                            subrec.SetData(bytesStr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same update as Save but writes to a chosen file without asking; p is changed in memory
        /// either way.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //No plugin opened yet
            if (p == null)
            {
                return;
            }
            saveFileDialog.Filter = "ESP files (*.esp)|*.esp";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.FileName = "";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog.FileName;
                updatePluginData();
                p.Save(filename);
            }
        }

        /// <summary>
        /// Writes every T-flagged row of every grid as record type, editor ID and translated name
        /// separated by tabs, each line ending with a carriage return only;
        /// openToolStripMenuItem1_Click reads this layout back. X and V rows are left out.
        /// </summary>
        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.FileName = "";
            saveFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\extra";
            DataGridView dgv = null;
            
            //User data is stored on ".\extra" folder on a per item type
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDialog1.FileName;
                StreamWriter sw = null;

                try
                {
                    // The StreamWriter constructor overwrites an existing file of that name.
                    sw = new StreamWriter(filename);
                    foreach (TabPage tp in tabControl1.TabPages)
                    {
                        tabControl1.SelectedTab = tp;
                        int idx = tabControl1.SelectedIndex;
                        dgv = dgvList[idx];

                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            string tabPageName = tp.Name;
                            string eId = row.Cells[1].Value.ToString();
                            string fullStr = row.Cells[3].Value.ToString();
                            string str = tabPageName + '\t' + eId + '\t' + fullStr + '\r';

                            //Save to CSV only tagged (T) items
                            if (row.Cells[0].Value.ToString() == "T")
                            {
                                sw.Write(str);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error writing CSV file: (" + ex.Message + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    try
                    {
                        // If the constructor failed, sw is still null and this Close throws, which
                        // the inner catch reports as a second message.
                        sw.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error writing CSV file: (" + ex.Message + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Content of every T entry of the five text lists to
        /// extra/&lt;Id&gt;&lt;extension&gt;, the path addData reads after the data copy. An
        /// existing file is overwritten only when the user answers Yes; No shows a notice and skips
        /// that entry. Content is written with Write, so no line break is added.
        /// </summary>
        private void saveClass1ItemType()
        {
            ArrayList cList = new ArrayList();
            cList.Capacity = 4;
            cList.Add(bookList);
            cList.Add(bsgnList);
            cList.Add(clasList);
            cList.Add(raceList);
            // Matched to cList by position: index 0 book, 1 bsgn, 2 clas, 3 race.
            string[] fileExt = { ".book", ".bsgn", ".clas", ".race" };

            foreach (List<Class1> list in cList)
	        {
                // IndexOf compares the list objects themselves; the four lists are distinct
                // objects, so this yields 0 to 3 in step with fileExt.
                int idx = cList.IndexOf(list);
                string fE = fileExt[idx];
                for (int i = 0; i < list.Count; ++i)
                {
                    // CompareTo returns 0 only for the exact text T, so V and X entries are not
                    // saved.
                    if (list[i].State.CompareTo("T") == 0) 
                    {
                        string newDescPath = System.Windows.Forms.Application.StartupPath + "\\extra\\" + list[i].Id + fE;

                        if (File.Exists(newDescPath))
                        {
                            string msg = translate("Messages", "FileExists", "File exists") + " : "
                                        + newDescPath + "\n" 
                                        + translate("Messages", "Overwrite", "Overwrite") + " ?";
                            string msgTitle = translate("Messages", "MWarning", "Warning");
                            DialogResult dR = MessageBox.Show(msg, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                            if (dR == DialogResult.Yes)
                            {
                                // false truncates the file instead of appending.
                                StreamWriter sw = new StreamWriter(newDescPath, false);
                                sw.Write(list[i].Content);
                                sw.Close();
                            }
                            else
                            {
                                msg = translate("Messages", "FileNotSaved", "File not saved");
                                msgTitle = translate("Messages", "MInfo", "Information"); 
                                MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            StreamWriter sw = new StreamWriter(newDescPath, false);
                            sw.Write(list[i].Content);
                            sw.Close();
                        }
                    }
                }
            }

            // Scripts repeat the same steps with the .scpt extension.
            for (int i = 0; i < scptList.Count; ++i)
            {
                String fE = ".scpt";
                if (scptList[i].State.CompareTo("T") == 0)
                {
                    String newScriptPath = System.Windows.Forms.Application.StartupPath + "\\extra\\" + scptList[i].Id + fE;

                    if (File.Exists(newScriptPath))
                    {
                        string msg = translate("Messages", "FileExists", "File exists") + " : "
                                    + newScriptPath + "\n"
                                    + translate("Messages", "Overwrite", "Overwrite") + " ?";
                        string msgTitle = translate("Messages", "MWarning", "Warning");
                        DialogResult dR = MessageBox.Show(msg, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (dR == DialogResult.Yes)
                        {
                            StreamWriter sw = new StreamWriter(newScriptPath, false);
                            sw.Write(scptList[i].Content);
                            sw.Close();
                        }
                        else
                        {
                            msg = translate("Messages", "FileNotSaved", "File not saved");
                            msgTitle = translate("Messages", "MInfo", "Information");
                            MessageBox.Show(msg, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        StreamWriter sw = new StreamWriter(newScriptPath, false);
                        sw.Write(scptList[i].Content);
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Marks everything in the open plugin as user translated: each grid row's flag and each
        /// text entry's State become T. Afterwards Save writes every entry back, and both CSV
        /// exports include every row.
        /// </summary>
        private void tagAllAsTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //No plugin opened yet
            if (p == null)
            {
                return;
            }
            DataGridView dgv = null;
            //Tag all as translated ("T")

            //Tag all items as T
            foreach (TabPage tp in tabControl1.TabPages)
            {
                tabControl1.SelectedTab = tp;
                int idx = tabControl1.SelectedIndex;
                dgv = dgvList[idx];

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // This assignment raises CellValueChanged, whose handler sets the same FLAG
                    // cell to T.
                    row.Cells[0].Value = "T";
                }
            }

            //Tag all "exotic" items as T
            //Update Class1 data (BOOK, CLAS, RACE, "BSGN")
            ArrayList cList = new ArrayList();
            cList.Capacity = 4;
            cList.Add(bookList);
            cList.Add(bsgnList);
            cList.Add(clasList);
            cList.Add(raceList);
            
            foreach (List<Class1> list in cList)
	        {
                for (int i = 0; i < list.Count; ++i)
                {
                    list[i].State = "T";
                }
            }

            //Update Class1 data (SCPT)
            for (int i = 0; i < scptList.Count; ++i)
            {
                scptList[i].State = "T";
            }
        }

        /// <summary>
        /// Returns the window to its empty state: tabs, grids and text lists are cleared and the
        /// per-type Edit items disabled, so they cannot open lists of the closed plugin.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.TabPages.Clear();
            this.Text = "TES4ModTranslator";
            
            //Desativar items dependentes!!
            booksToolStripMenuItem.Enabled = false;
            racesToolStripMenuItem.Enabled = false;
            classToolStripMenuItem.Enabled = false;
            birthsignsToolStripMenuItem.Enabled = false;
            scriptsToolStripMenuItem.Enabled = false;
            dialogsToolStripMenuItem.Enabled = false;

            // Cleared together with the tab pages so that the index pairing starts over on the
            // next load.
            dgvList.Clear();

            bookList.Clear();
            scptList.Clear();
            bsgnList.Clear();
            raceList.Clear();
            clasList.Clear();

            //Force garbage collector
            GC.Collect();
        }

        /// <summary>
        /// Closes the window after a Yes answer; the question texts are translated only when a
        /// configuration exists.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string qReallyQuit = "Really quit?"; 
            string dataLost = "All unsaved data will be lost!"; 
            string mWarning = "WARNING";
            if( gConfigSourceExists )
            {
                qReallyQuit = translate("Messages", "QReallyQuit", "Really quit?");
                dataLost = translate("Messages", "DataLost", "All unsaved data will be lost!");
                mWarning = translate("Messages", "MWarning", "WARNING");
            }

            if (MessageBox.Show(qReallyQuit + "\n" +
                                dataLost,
                    mWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                Close();
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show Help information from our own HTML page
            string filePath = System.Windows.Forms.Application.StartupPath + "\\doc\\" + "index.html";
            Help.ShowHelp(this, filePath);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.Text = translate("Menu", "About", "About...");
            // Shown modally, so Dispose runs only after the box has closed.
            ab.ShowDialog(this);
            ab.Dispose();
        }

        private void booksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();
            form2.Text = "Books";

            //Edit books, load from books list
            form2.Text = translate("Menu", "Books", "Books");
            // Sorting reorders the shared list before Form2 gets it by reference; saving is
            // unaffected, because each entry carries its own position pair.
            bookList.Sort(delegate(Class1 c1, Class1 c2) 
            {
                return c1.Id.CompareTo(c2.Id);
            });
            form2.PopulateForm2(ref bookList);
            form2.ShowDialog();
        }

        private void classToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();
            
            //Edit Class, load from class list
            form2.Text = translate("Menu", "Class", "Class");
            // Unlike books and scripts, the class, race and birthsign lists are passed in plugin
            // order without sorting.
            form2.PopulateForm2(ref clasList);
            form2.ShowDialog();
        }

        private void racesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();

            //Edit Races, load from races list
            form2.Text = translate("Menu", "Races", "Races");
            form2.PopulateForm2(ref raceList);
            form2.ShowDialog();
        }

        private void birthsignsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();

            //Edit Birhsigns, load from Birthsigns list
            form2.Text = translate("Menu", "Birthsigns", "Birthsigns");
            form2.PopulateForm2(ref bsgnList);
            form2.ShowDialog();
        }

        private void scriptsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form2 form2 = new Form2();
            //Edit scripts, load from Script (SCPT) list
            form2.Text = translate("Menu", "Scripts", "Scripts");
            scptList.Sort(delegate(Class1 c1, Class1 c2) 
            {
                return c1.Id.CompareTo(c2.Id);
            });
            form2.PopulateForm2(ref scptList);
            form2.ShowDialog();
        }

        private void dialogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Appends every T row of each grid to extra/&lt;type&gt;.csv as editor ID, tab and
        /// translated name with a carriage return at the end, the layout addTabPage looks up, then
        /// saves the T text entries through saveClass1ItemType. Repeated runs append the same lines
        /// again; lookups still work, since the last matching line wins.
        /// </summary>
        private void addCSVToYourBDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //No plugin opened yet
            if (p == null)
            {
                return;
            }
            StreamWriter sw = null;
            DataGridView dgv = null;
            foreach (TabPage tp in tabControl1.TabPages)
            {
                tabControl1.SelectedTab = tp;
                int idx = tabControl1.SelectedIndex;
                // The extra folder must already exist; FileMode.Append creates a missing file but
                // not a missing folder.
                string folderPath = System.Windows.Forms.Application.StartupPath + "\\extra\\";
                String filePath = folderPath + tp.Name + ".csv";
                FileStream fs = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs);

                dgv = dgvList[idx];

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells[0].Value.ToString() == "T")
                    {
                        string eId = row.Cells[1].Value.ToString();
                        string fullStr = row.Cells[3].Value.ToString();
                        string str = eId + '\t' + fullStr + '\r';
                        sw.Write(str);
                    }
                }
                sw.Close();
                fs.Close();
            }
            //CLAS, BOOK, RACE
            saveClass1ItemType();
        }

        /// <summary>
        /// Appends one line made of the current time in general date-time format, a colon, the
        /// message and a period. The relative file name resolves against the process's current
        /// directory, not the executable's folder.
        /// </summary>
        public void logMessageToFile(string msg)
        {
            StreamWriter sw = File.AppendText("TES4MT.log");
            try
            {
                string logLine = System.String.Format("{0:G}: {1}.", System.DateTime.Now, msg);
                sw.WriteLine(logLine);
            }
            finally
            {
                sw.Close();
            }
        }
        
        /// <summary>
        /// Marks the edited row as user translated. The grid is found by comparing the sender with
        /// each entry of dgvList; when none matches, index 0 is used.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int dgvIdx = 0;

            for (int i = 0; i < dgvList.Count;++i)
            {
                if(sender.Equals(dgvList[i]))
                {
                    dgvIdx = i;
                }
            }

            DataGridView dgv = dgvList[dgvIdx];
            // FLAG is the column name given in addTabPage; any value change in the row sets it,
            // programmatic ones included, except during the guarded Rows.Add.
            dgv.Rows[row].Cells["FLAG"].Value = "T";
        }

        /// <summary>
        /// Returns the configured text for key in section node, or value when there is no
        /// configuration, when the lookup throws, or when it yields null or empty text. A throw
        /// also shows a warning naming node and key; for example a throwing lookup of Menu/About
        /// shows Missing Menu/About in configuration file and returns About....
        /// </summary>
        private string translate(string node, string key, string value)
        {
            String res = null;
            if (gConfigSourceExists)
            {
                try
                {
                    res = myConfigSource.Configs[node].GetString(key, value);
                }
                catch (Exception ex)
                {
                    string warning = "Missing " + node + "/" + key + " in configuration file";
                    MessageBox.Show(warning, "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    // Runs on both paths, so an empty configured value also falls back to the
                    // default.
                    if (res == null || res.Length == 0)
                    {
                        res = value;
                    }
                }
            }
            else
            {
                res = value;
            }
            return res;
        }
    }
}
