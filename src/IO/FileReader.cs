/*
 * Reads single little-endian values or byte runs from a file at absolute offsets. Each method
 * opens its own read-only FileStream, seeks to the given position, reads once and closes the file.
 * No stream state is shared between calls, so callers must pass the full offset every time.
 */
using System;
using System.IO;

namespace Arg2Data.IO
{
    internal class FileReader
    {
        private readonly string _path;

        internal FileReader(string path)
        {
            _path = path;
        }

        internal UInt16 ReadUInt16(int position)
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(_path, FileMode.Open, FileAccess.Read)))
            {
                // Setting Position past the end of the file does not fail, but the following read
                // throws EndOfStreamException.
                reader.BaseStream.Position = position;
                return reader.ReadUInt16();
            }
        }

        internal Int16 ReadInt16(int position)
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(_path, FileMode.Open, FileAccess.Read)))
            {
                reader.BaseStream.Position = position;
                return reader.ReadInt16();
            }
        }

        internal Int32 ReadInt32(int position)
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(_path, FileMode.Open, FileAccess.Read)))
            {
                reader.BaseStream.Position = position;
                return reader.ReadInt32();
            }
        }

        internal byte ReadByte(int position)
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(_path, FileMode.Open, FileAccess.Read)))
            {
                reader.BaseStream.Position = position;
                return reader.ReadByte();
            }
        }

        internal byte[] ReadBytes(int position, int count)
        {
            using (BinaryReader reader = new BinaryReader(new FileStream(_path, FileMode.Open, FileAccess.Read)))
            {
                reader.BaseStream.Position = position;
                // Unlike the single-value reads, this returns a shorter array instead of throwing
                // when fewer than count bytes remain.
                return reader.ReadBytes(count);
            }
        }
    }
}
