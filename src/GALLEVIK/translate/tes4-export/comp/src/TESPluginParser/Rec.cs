using System;
using System.IO;

namespace TESPluginParser
{
    /// <summary>
    /// An item of a plugin: a record or a group (GRUP).
    /// </summary>
    public abstract class Rec
    {
        protected string name;

        public string Name
        {
            get { return name; }
        }

        //Bytes taken in the file, header included, computed from the data held now
        internal abstract int Length
        {
            get;
        }

        internal abstract void Write(BinaryWriter bw);

        //Reads the record or group that starts at pos; pos moves past it
        internal static Rec Read(byte[] buffer, ref int pos, int end)
        {
            if (pos + 20 > end)
            {
                throw new Exception("Item header runs past the end at " + pos);
            }
            string type = ReadName(buffer, pos);
            if (type == "GRUP")
            {
                return new GroupRecord(buffer, ref pos, end);
            }
            return new Record(buffer, ref pos, end);
        }

        internal static string ReadName(byte[] buffer, int pos)
        {
            char[] chars = new char[4];
            for (int i = 0; i < 4; ++i)
            {
                chars[i] = (char)buffer[pos + i];
            }
            return new string(chars);
        }

        internal static void WriteName(BinaryWriter bw, string type)
        {
            for (int i = 0; i < 4; ++i)
            {
                bw.Write((byte)type[i]);
            }
        }
    }
}
