using System;
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using TESPluginParser;

namespace TES4ModTranslator.Tests
{
    [TestFixture]
    public class PluginTests
    {
        private string path;

        [SetUp]
        public void SetUp()
        {
            path = Path.GetTempFileName();
        }

        [TearDown]
        public void TearDown()
        {
            File.Delete(path);
        }

        [Test]
        public void ReadsRecordsOfNestedGroupsAndCompressedRecordsInFileOrder()
        {
            File.WriteAllBytes(path, TestPlugin.Mod("Mod Sword", "Once upon a time.", true));
            Plugin p = new Plugin(path);

            Assert.AreEqual(path, p.Name);
            Assert.AreEqual(6, p.Records.Count);
            Assert.AreEqual("TES4", p.Records[0].Name);
            Assert.AreEqual("GRUP", p.Records[5].Name);

            List<Record> weapons = ((GroupRecord)p.Records[1]).Records;
            Assert.AreEqual(3, weapons.Count);
            Assert.AreEqual("ModSword", TestPlugin.Text(weapons[1], "EDID"));
            Assert.AreEqual("Mod Sword", TestPlugin.Text(weapons[1], "FULL"));
            Assert.AreEqual(3, weapons[1].SubRecords.Count);
            Assert.AreEqual("Once upon a time.", TestPlugin.Text(((GroupRecord)p.Records[2]).Records[0], "DESC"));

            List<Record> cells = ((GroupRecord)p.Records[5]).Records;
            Assert.AreEqual(2, cells.Count);
            Assert.AreEqual("CELL", cells[0].Name);
            Assert.AreEqual("Tavern", TestPlugin.Text(cells[0], "FULL"));
            Assert.AreEqual("REFR", cells[1].Name);
        }

        [Test]
        public void SaveWritesChangedTextsWithSizesComputedAnewAndKeepsAllElse()
        {
            File.WriteAllBytes(path, TestPlugin.Mod("Mod Sword", "Once upon a time.", true));
            Plugin p = new Plugin(path);
            List<Record> weapons = ((GroupRecord)p.Records[1]).Records;
            weapons[1].SubRecords[1].SetData(System.Text.Encoding.ASCII.GetBytes("Espada larga del mod\0"));
            ((GroupRecord)p.Records[2]).Records[0].SubRecords[2].SetData(System.Text.Encoding.ASCII.GetBytes("Erase\0"));
            p.Save(path);

            //The compressed cell comes back uncompressed, its flag cleared
            Assert.AreEqual(TestPlugin.Mod("Espada larga del mod", "Erase", false), File.ReadAllBytes(path));
            Assert.AreEqual("Espada larga del mod", TestPlugin.Text(((GroupRecord)new Plugin(path).Records[1]).Records[1], "FULL"));
        }

        [Test]
        public void FileThatIsNotAPluginThrows()
        {
            byte[] mod = TestPlugin.Mod("Mod Sword", "Once upon a time.", false);

            //Another first record
            File.WriteAllBytes(path, TestPlugin.Grp("WEAP", 0));
            Assert.Throws(typeof(Exception), delegate { new Plugin(path); });

            //A group whose size runs past the end of the file
            Array.Resize(ref mod, mod.Length - 10);
            File.WriteAllBytes(path, mod);
            Assert.Throws(typeof(Exception), delegate { new Plugin(path); });

            //A subrecord whose size runs past the end of its record
            byte[] header = TestPlugin.Rec("TES4", 0, false, TestPlugin.Sub("HEDR", new byte[12]));
            header[24] = 200;
            File.WriteAllBytes(path, header);
            Assert.Throws(typeof(Exception), delegate { new Plugin(path); });
        }
    }
}
