using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using TESPluginParser;

namespace TES4ModTranslator.Tests
{
    public delegate void FormAction(Form form);

    /// <summary>
    /// The jobs of the main window, run through Form1 (its private members by reflection), with data\ and extra\
    /// beside this test program.
    /// </summary>
    [TestFixture]
    public class Form1Tests
    {
        private string startup = Application.StartupPath;
        private string espPath;
        private Form1 form;

        [SetUp]
        public void SetUp()
        {
            foreach (string folder in new string[] { "data", "extra" })
            {
                string dir = Path.Combine(startup, folder);
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
                Directory.CreateDirectory(dir);
            }
            espPath = Path.Combine(Path.GetTempPath(), "TES4ModTranslator.Tests.esp");
            File.WriteAllBytes(espPath, TestPlugin.Mod("Mod Sword", "Once upon a time.", true));
            form = new Form1();
        }

        [TearDown]
        public void TearDown()
        {
            form.Dispose();
            File.Delete(espPath);
        }

        private object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private void Click(string handler)
        {
            Call(handler, this, EventArgs.Empty);
        }

        private T Field<T>(Form1 owner, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private List<Class1> List(string name)
        {
            return Field<List<Class1>>(form, name);
        }

        private string Read(string name)
        {
            return File.ReadAllText(Path.Combine(startup, name));
        }

        private void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(startup, name), text);
        }

        private object Flag(string eId)
        {
            return Row(eId).Cells[0].Value;
        }

        private DataGridViewRow Row(string eId)
        {
            foreach (DataGridView dgv in Field<List<DataGridView>>(form, "dgvList"))
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if ((string)row.Cells[1].Value == eId)
                    {
                        return row;
                    }
                }
            }
            return null;
        }

        //A user's edits: a translated name in the grid, a book text in the editor
        private void Translate()
        {
            Row("ModSword").Cells[3].Value = "Espada del mod";
            List("bookList")[0].Content = "Erase una vez.";
            List("bookList")[0].State = "T";
        }

        //Runs the action on the form of that type once its modal loop shows it; stop the timer if it may not show
        private Timer WhenShown(string typeName, FormAction action)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form shown = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName)
                    {
                        shown = f;
                    }
                }
                if (shown != null)
                {
                    timer.Stop();
                    action(shown);
                }
            };
            timer.Start();
            return timer;
        }

        [Test]
        public void OpenFlagsTheRowsThatTheDatabaseKnowsAndListsChangedTexts()
        {
            Write("data/WEAP.csv", "WeapIronSword\tEspada de hierro\r\n");
            Write("extra/WEAP.csv", "UserAxe\tHacha\r");
            Write("data/ScriptA.scpt", "scn ScriptA\r\nend");
            Call("loadPlugin", espPath);

            Assert.AreEqual("TES4ModTranslator: " + espPath, form.Text);
            string tabs = "";
            foreach (TabPage tp in Field<TabControl>(form, "tabControl1").TabPages)
            {
                tabs += tp.Name + " ";
            }
            Assert.AreEqual("WEAP BOOK CELL ", tabs);
            Assert.AreEqual("V", Flag("WeapIronSword"));
            Assert.AreEqual("Espada de hierro", Row("WeapIronSword").Cells[3].Value);
            Assert.AreEqual("V", Flag("UserAxe"));
            Assert.AreEqual("Hacha", Row("UserAxe").Cells[3].Value);
            Assert.AreEqual("X", Flag("ModSword"));
            Assert.AreEqual("Mod Sword", Row("ModSword").Cells[3].Value);
            Assert.AreEqual("X", Flag("TavernCell"));

            //The book differs from the database, the script doesn't
            Assert.AreEqual("BookA", List("bookList")[0].Id);
            Assert.IsTrue(Field<ToolStripMenuItem>(form, "booksToolStripMenuItem").Enabled);
            Assert.AreEqual(0, List("scptList").Count);
            Assert.IsFalse(Field<ToolStripMenuItem>(form, "scriptsToolStripMenuItem").Enabled);
        }

        [Test]
        public void SaveAsWritesTheTranslatedNamesAndTheTextsTaggedT()
        {
            //Before a plugin is opened, Save and Save as do nothing (their dialogs would be answered Yes and OK)
            Timer yes = WhenShown("MessageBoxForm", delegate(Form box) { box.DialogResult = DialogResult.Yes; });
            Click("saveToolStripMenuItem_Click");
            yes.Stop();
            Timer ok = WhenShown("DialogForm", delegate(Form dialog)
            {
                foreach (Control c in dialog.Controls)
                {
                    if (c is ComboBox && c.Text == "")
                    {
                        c.Text = espPath + ".saved";
                    }
                }
                foreach (Control c in dialog.Controls)
                {
                    if (c is Button && c.Text == "Save")
                    {
                        ((Button)c).PerformClick();
                    }
                }
            });
            Click("saveAsToolStripMenuItem_Click");
            ok.Stop();

            Call("loadPlugin", espPath);
            Translate();

            //What Save as does once its dialog has a file name
            string saved = espPath + ".saved";
            Call("updatePluginData");
            Field<Plugin>(form, "p").Save(saved);

            Plugin p = new Plugin(saved);
            File.Delete(saved);
            Assert.AreEqual("Espada del mod", TestPlugin.Text(((GroupRecord)p.Records[1]).Records[1], "FULL"));
            Assert.AreEqual("Iron Sword", TestPlugin.Text(((GroupRecord)p.Records[1]).Records[0], "FULL"));
            Assert.AreEqual("Erase una vez.", TestPlugin.Text(((GroupRecord)p.Records[2]).Records[0], "DESC"));
            Assert.AreEqual("scn ScriptA\r\nend", TestPlugin.Text(((GroupRecord)p.Records[3]).Records[0], "SCTX"));
        }

        [Test]
        public void GenerateWritesTheDatabaseFromTheRegisteredOblivionEsm()
        {
            string install = Path.Combine(Path.GetTempPath(), "TES4ModTranslator.Tests.Oblivion");
            Directory.CreateDirectory(Path.Combine(install, "data"));
            File.WriteAllBytes(Path.Combine(install, "data/Oblivion.esm"), TestPlugin.Mod("Espada del mod", "Erase una vez.", true));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(install, "registry"));

            //No game in the registry: an error, and no database
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Bethesda Softworks\\Oblivion", false);
            string shown = null;
            Timer error = WhenShown("MessageBoxForm", delegate(Form box)
            {
                shown = box.Text;
                box.DialogResult = DialogResult.OK;
            });
            Click("generateToolStripMenuItem_Click");
            error.Stop();
            Assert.AreEqual("ERROR", shown);
            Assert.IsFalse(File.Exists(Path.Combine(startup, "data/WEAP.csv")));

            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Bethesda Softworks\\Oblivion").SetValue("Installed Path", install);

            Click("generateToolStripMenuItem_Click");

            string nl = Environment.NewLine;
            Assert.AreEqual("WeapIronSword\tIron Sword" + nl + "ModSword\tEspada del mod" + nl + "UserAxe\tUser Axe" + nl, Read("data/WEAP.csv"));
            Assert.AreEqual("TavernCell\tTavern" + nl, Read("data/CELL.csv"));
            Assert.AreEqual("Erase una vez." + nl, Read("data/BookA.book"));
            Assert.AreEqual("scn ScriptA\r\nend" + nl, Read("data/ScriptA.scpt"));
        }

        [Test]
        public void AddToYourDBAppendsTheItemsTaggedT()
        {
            Write("extra/WEAP.csv", "UserAxe\tHacha\r");
            Click("addCSVToYourBDToolStripMenuItem_Click");
            Assert.IsFalse(File.Exists(Path.Combine(startup, "extra/MISC.csv")), "before a plugin is opened");
            Call("loadPlugin", espPath);
            Translate();
            Assert.AreEqual("T", Flag("ModSword"));

            Click("addCSVToYourBDToolStripMenuItem_Click");

            Assert.AreEqual("UserAxe\tHacha\rModSword\tEspada del mod\r", Read("extra/WEAP.csv"));
            Assert.AreEqual("", Read("extra/CELL.csv"));
            Assert.AreEqual("Erase una vez.", Read("extra/BookA.book"));
            Assert.IsFalse(File.Exists(Path.Combine(startup, "extra/ScriptA.scpt")));
        }

        [Test]
        public void TagAllTagsEveryRowAndText()
        {
            //Before a plugin is opened there is nothing to tag
            Click("tagAllAsTToolStripMenuItem_Click");
            Call("loadPlugin", espPath);
            Click("tagAllAsTToolStripMenuItem_Click");

            Assert.AreEqual("T", Flag("WeapIronSword"));
            Assert.AreEqual("T", Flag("TavernCell"));
            Assert.AreEqual("T", List("bookList")[0].State);
            Assert.AreEqual("T", List("scptList")[0].State);
        }

        [Test]
        public void CloseEmptiesTheWindow()
        {
            Call("loadPlugin", espPath);
            Click("closeToolStripMenuItem_Click");

            Assert.AreEqual("TES4ModTranslator", form.Text);
            Assert.AreEqual(0, Field<TabControl>(form, "tabControl1").TabPages.Count);
            Assert.AreEqual(0, List("bookList").Count);
            Assert.IsFalse(Field<ToolStripMenuItem>(form, "booksToolStripMenuItem").Enabled);
        }

        [Test]
        public void MenuTextsComeFromTheConfigurationFile()
        {
            Write("Application-configuration.xml",
                "<Nini><Section Name=\"Menu\"><Key Name=\"File\" Value=\"Fichero\" /></Section><Section Name=\"Tooltips\" /></Nini>");
            try
            {
                Form1 translated = new Form1();
                Assert.AreEqual("Fichero", Field<ToolStripMenuItem>(translated, "fileToolStripMenuItem").Text);
                Assert.AreEqual("Save", Field<ToolStripMenuItem>(translated, "saveToolStripMenuItem").Text);
                translated.Dispose();
            }
            finally
            {
                File.Delete(Path.Combine(startup, "Application-configuration.xml"));
            }
        }

        [Test]
        public void BookEditorStoresAnEditInTheListOfForm1()
        {
            Call("loadPlugin", espPath);
            string original = null;
            WhenShown("Form2", delegate(Form editor)
            {
                original = editor.Controls["originalTextBox"].Text;
                editor.Controls["contentTextBox"].Text = "Erase una vez.";
                ((Button)editor.Controls["closeButton"]).PerformClick();
            });

            Click("booksToolStripMenuItem_Click");

            Assert.AreEqual("Once upon a time.", original);
            Assert.AreEqual("Erase una vez.", List("bookList")[0].Content);
            Assert.AreEqual("T", List("bookList")[0].State);
        }

        [Test]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            string shown = null;
            WhenShown("AboutBox", delegate(Form about)
            {
                shown = about.Controls["labelProductName"].Text + " " + about.Controls["labelVersion"].Text;
                ((Button)about.Controls["okButton"]).PerformClick();
            });

            Click("aboutToolStripMenuItem_Click");

            Assert.AreEqual("TES4ModTranslator Version 1.0.0.0", shown);
        }
    }
}
