using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using TESPluginParser;

namespace TES4ModTranslator.Tests
{
    /// <summary>
    /// Writes small Oblivion plugins for the tests, byte by byte as the format is documented.
    /// </summary>
    public class TestPlugin
    {
        //A mod: a header; WEAP, BOOK, SCPT and GMST groups; a CELL group with block, sub-block and
        //cell-children groups around an interior cell, compressed or not, and a reference
        public static byte[] Mod(string modSwordName, string bookText, bool compressCell)
        {
            return Join(
                Rec("TES4", 0, false, Sub("HEDR", new byte[12]), Sub("CNAM", "Tests")),
                Grp("WEAP", 0,
                    Rec("WEAP", 0x01000001, false, Sub("EDID", "WeapIronSword"), Sub("FULL", "Iron Sword")),
                    Rec("WEAP", 0x01000002, false, Sub("EDID", "ModSword"), Sub("FULL", modSwordName), Sub("DATA", new byte[15])),
                    Rec("WEAP", 0x01000003, false, Sub("EDID", "UserAxe"), Sub("FULL", "User Axe"))),
                Grp("BOOK", 0,
                    Rec("BOOK", 0x01000004, false, Sub("EDID", "BookA"), Sub("FULL", "A Book"), Sub("DESC", bookText))),
                Grp("SCPT", 0,
                    Rec("SCPT", 0x01000005, false, Sub("EDID", "ScriptA"), Sub("SCTX", "scn ScriptA\r\nend"))),
                Grp("GMST", 0,
                    Rec("GMST", 0x01000008, false, Sub("EDID", "iSetting"), Sub("DATA", new byte[4]))),
                Grp("CELL", 0,
                    Grp(0, 2,
                        Grp(0, 3,
                            Rec("CELL", 0x01000006, compressCell, Sub("EDID", "TavernCell"), Sub("FULL", "Tavern")),
                            Grp(0x01000006, 6,
                                Grp(0x01000006, 9,
                                    Rec("REFR", 0x01000007, false, Sub("NAME", new byte[4]))))))));
        }

        //Text of the record's first subrecord of that name
        public static string Text(Record rec, string subName)
        {
            foreach (SubRecord subrec in rec.SubRecords)
            {
                if (subrec.Name == subName)
                {
                    return subrec.GetStrData();
                }
            }
            return null;
        }

        public static byte[] Sub(string type, string text)
        {
            return Sub(type, Encoding.ASCII.GetBytes(text + "\0"));
        }

        public static byte[] Sub(string type, byte[] data)
        {
            return Join(Encoding.ASCII.GetBytes(type), BitConverter.GetBytes((ushort)data.Length), data);
        }

        public static byte[] Rec(string type, uint formId, bool compress, params byte[][] subs)
        {
            byte[] data = Join(subs);
            uint flags = 0;
            if (compress)
            {
                flags = 0x00040000;
                data = Join(BitConverter.GetBytes((uint)data.Length), Zlib(data));
            }
            return Join(Encoding.ASCII.GetBytes(type), BitConverter.GetBytes((uint)data.Length),
                BitConverter.GetBytes(flags), BitConverter.GetBytes(formId), BitConverter.GetBytes((uint)0x1234), data);
        }

        public static byte[] Grp(string label, int groupType, params byte[][] items)
        {
            return Grp(BitConverter.ToUInt32(Encoding.ASCII.GetBytes(label), 0), groupType, items);
        }

        public static byte[] Grp(uint label, int groupType, params byte[][] items)
        {
            byte[] body = Join(items);
            return Join(Encoding.ASCII.GetBytes("GRUP"), BitConverter.GetBytes((uint)(20 + body.Length)),
                BitConverter.GetBytes(label), BitConverter.GetBytes(groupType), BitConverter.GetBytes((uint)0x5678), body);
        }

        public static byte[] Join(params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] part in parts)
            {
                ms.Write(part, 0, part.Length);
            }
            return ms.ToArray();
        }

        //zlib stream: 2-byte header, deflate data, Adler-32 (big-endian)
        private static byte[] Zlib(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress))
            {
                ds.Write(data, 0, data.Length);
            }
            uint a = 1;
            uint b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            byte[] adler = BitConverter.GetBytes((b << 16) | a);
            Array.Reverse(adler);
            return Join(new byte[] { 0x78, 0x9C }, ms.ToArray(), adler);
        }
    }
}
