/*
 * Holds one typed chunk of a record's data as its own byte copy, so SetData changes it without
 * touching the plugin buffer. The constructor checks both the 6-byte header and the data against
 * the record's end before copying. Length and Write use the current array, which lets the sizes of
 * the enclosing record and group follow a replaced text.
 */
using System;
using System.IO;

namespace TESPluginParser
{
    /// <summary>
    /// A subrecord: type (4 chars), size (uint16), then that many bytes.
    /// </summary>
    public class SubRecord
    {
        private string name;
        private byte[] data;

        internal SubRecord(byte[] buffer, ref int pos, int end)
        {
            if (pos + 6 > end)
            {
                throw new Exception("Subrecord header runs past the end of its record at " + pos);
            }
            name = Rec.ReadName(buffer, pos);
            // The size field is 16 bits wide, so it can describe at most 65535 bytes of data.
            int size = BitConverter.ToUInt16(buffer, pos + 4);
            pos += 6;
            if (pos + size > end)
            {
                throw new Exception("Subrecord " + name + " runs past the end of its record at " + pos);
            }
            data = new byte[size];
            Array.Copy(buffer, pos, data, 0, size);
            pos += size;
        }

        public string Name
        {
            get { return name; }
        }

        internal int Length
        {
            get { return 6 + data.Length; }
        }

        //Data as text up to the first zero byte, one char per byte
        public string GetStrData()
        {
            // Example: data 41 42 00 43 gives a len of 2 and the string "AB". With no zero byte,
            // the whole array is used.
            int len = Array.IndexOf(data, (byte)0);
            if (len < 0)
            {
                len = data.Length;
            }
            char[] chars = new char[len];
            for (int i = 0; i < len; ++i)
            {
                chars[i] = (char)data[i];
            }
            return new string(chars);
        }

        public void SetData(byte[] newData)
        {
            data = newData;
        }

        internal void Write(BinaryWriter bw)
        {
            Rec.WriteName(bw, name);
            bw.Write((ushort)data.Length);
            bw.Write(data);
        }
    }
}
