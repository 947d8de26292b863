/*
 * Parses a group out of the whole plugin buffer and writes it back. The constructor reads the
 * header and checks the declared size against the caller's end. It then hands each inner item to
 * Rec.Read, bounded by the group's own end so nothing inside can read past it, and nested groups
 * are parsed the same way. Length sums the items afresh, so Write emits a size that matches the
 * subrecords as they are now, not the size that was read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TESPluginParser
{
    /// <summary>
    /// A group: a 20-byte header ("GRUP", size with the header, label, group type, stamp),
    /// then records and nested groups up to its end.
    /// </summary>
    public class GroupRecord : Rec
    {
        private byte[] label;
        private int groupType;
        private uint stamp;
        /// <summary>
        /// Direct children only, in file order; Length and Write walk this list.
        /// </summary>
        private List<Rec> items = new List<Rec>();
        //Every record of the group, those of its nested groups included, in file order
        private List<Record> records = new List<Record>();

        internal GroupRecord(byte[] buffer, ref int pos, int end)
        {
            name = "GRUP";
            // The size counts the 20-byte header too, unlike a record's: a group holding one
            // record with 30 bytes of data has size 20 + 50 = 70.
            int size = (int)BitConverter.ToUInt32(buffer, pos + 4);
            label = new byte[4];
            Array.Copy(buffer, pos + 8, label, 0, 4);
            groupType = BitConverter.ToInt32(buffer, pos + 12);
            stamp = BitConverter.ToUInt32(buffer, pos + 16);
            if (size < 20 || pos + size > end)
            {
                throw new Exception("Group runs past the end at " + pos);
            }
            int groupEnd = pos + size;
            pos += 20;
            while (pos < groupEnd)
            {
                Rec item = Rec.Read(buffer, ref pos, groupEnd);
                items.Add(item);
                if (item is GroupRecord)
                {
                    // A nested group's list is complete once its constructor returns, so its
                    // records are appended flat here.
                    records.AddRange(((GroupRecord)item).Records);
                }
                else
                {
                    records.Add((Record)item);
                }
            }
        }

        public List<Record> Records
        {
            get { return records; }
        }

        internal override int Length
        {
            get
            {
                int length = 20;
                foreach (Rec item in items)
                {
                    length += item.Length;
                }
                return length;
            }
        }

        internal override void Write(BinaryWriter bw)
        {
            WriteName(bw, name);
            bw.Write((uint)Length);
            bw.Write(label);
            bw.Write(groupType);
            bw.Write(stamp);
            foreach (Rec item in items)
            {
                item.Write(bw);
            }
        }
    }
}
