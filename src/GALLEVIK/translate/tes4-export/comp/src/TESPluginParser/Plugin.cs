using System;
using System.Collections.Generic;
using System.IO;

namespace TESPluginParser
{
    /// <summary>
    /// An Oblivion plugin (.esp or .esm), read whole into memory: the TES4 record, then the top-level groups.
    /// </summary>
    public class Plugin
    {
        private string name;
        private List<Rec> records = new List<Rec>();

        public Plugin(string path)
        {
            name = path;
            byte[] buffer = File.ReadAllBytes(path);
            if (buffer.Length < 20 || Rec.ReadName(buffer, 0) != "TES4")
            {
                throw new Exception(path + " is not a TES4 plugin");
            }
            int pos = 0;
            while (pos < buffer.Length)
            {
                records.Add(Rec.Read(buffer, ref pos, buffer.Length));
            }
        }

        public string Name
        {
            get { return name; }
        }

        public List<Rec> Records
        {
            get { return records; }
        }

        //Writes the plugin with every size computed anew from the data held now
        public void Save(string path)
        {
            using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
            {
                foreach (Rec rec in records)
                {
                    rec.Write(bw);
                }
            }
        }
    }
}
