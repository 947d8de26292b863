/*
 * Parses one record from the plugin buffer into a list of subrecords and writes it back. The
 * constructor reads the header and moves pos past the stored data at once, so the caller's walk
 * goes on from the right place. It then parses subrecords either from the buffer itself or, for
 * compressed records, from a freshly inflated array. Since the compressed flag is cleared, Write
 * emits the record uncompressed, with sizes that follow any subrecord edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace TESPluginParser
{
    /// <summary>
    /// A record: a 20-byte header (type, data size, flags, form id, version-control info), then its subrecords.
    /// </summary>
    public class Record : Rec
    {
        private const uint CompressedFlag = 0x00040000;

        private uint flags;
        private uint formId;
        private uint vcInfo;
        private List<SubRecord> subRecords = new List<SubRecord>();

        internal Record(byte[] buffer, ref int pos, int end)
        {
            name = ReadName(buffer, pos);
            int size = (int)BitConverter.ToUInt32(buffer, pos + 4);
            flags = BitConverter.ToUInt32(buffer, pos + 8);
            formId = BitConverter.ToUInt32(buffer, pos + 12);
            vcInfo = BitConverter.ToUInt32(buffer, pos + 16);
            // Unlike a group's size, this one excludes the 20-byte header.
            pos += 20;
            if (size < 0 || pos + size > end)
            {
                throw new Exception("Record " + name + " runs past the end at " + pos);
            }

            byte[] data = buffer;
            int dataPos = pos;
            int dataEnd = pos + size;
            // The caller's position is set from the stored size before parsing, because an
            // inflated record's data is longer than what is stored.
            pos = dataEnd;
            if ((flags & CompressedFlag) != 0)
            {
                //uint32 uncompressed size, then a zlib stream: skip its 2-byte header, inflate the rest
                data = new byte[BitConverter.ToUInt32(buffer, dataPos)];
                // Offset 6 skips the 4-byte uncompressed size and the 2-byte zlib header, since
                // DeflateStream reads raw deflate data only.
                using (DeflateStream ds = new DeflateStream(new MemoryStream(buffer, dataPos + 6, size - 6), CompressionMode.Decompress))
                {
                    int read = 0;
                    int n;
                    // Read may return fewer bytes than asked, so it loops until the array is full
                    // or the stream ends.
                    while (read < data.Length && (n = ds.Read(data, read, data.Length - read)) > 0)
                    {
                        read += n;
                    }
                }
                //Written back uncompressed
                flags &= ~CompressedFlag;
                dataPos = 0;
                dataEnd = data.Length;
            }

            while (dataPos < dataEnd)
            {
                subRecords.Add(new SubRecord(data, ref dataPos, dataEnd));
            }
        }

        public List<SubRecord> SubRecords
        {
            get { return subRecords; }
        }

        internal override int Length
        {
            get
            {
                int length = 20;
                foreach (SubRecord subrec in subRecords)
                {
                    length += subrec.Length;
                }
                return length;
            }
        }

        internal override void Write(BinaryWriter bw)
        {
            WriteName(bw, name);
            // Example: subrecords of 10 and 26 bytes give a Length of 56, and 36 is written as the
            // data size.
            bw.Write((uint)(Length - 20));
            bw.Write(flags);
            bw.Write(formId);
            bw.Write(vcInfo);
            foreach (SubRecord subrec in subRecords)
            {
                subrec.Write(bw);
            }
        }
    }
}
