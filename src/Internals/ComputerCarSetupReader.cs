/*
 * Reads a 38-byte computer car setup block. The first eight bytes become the wing and gear values,
 * and the other 30 bytes are returned unchanged as RawData.
 */
using System;
using System.Linq;
using Arg2Data.Entities;
using Arg2Data.IO;

namespace Arg2Data.Internals
{
    internal class ComputerCarSetupReaderResult
    {
        public Setup Setup { get; set; }
        public byte[] RawData { get; set; }
    }

    internal static class ComputerCarSetupReader
    {
        internal static ComputerCarSetupReaderResult Read(string path, int position)
        {
            FileReader reader = new FileReader(path);
            
            // If fewer than 38 bytes remain, the array is shorter and the indexing below can
            // throw.
            byte[] data = reader.ReadBytes(position, 38);

            // Each value is stored 0x97 higher, so 0xA0 gives 9. Convert.ToByte throws
            // OverflowException for any byte below 0x97.
            Setup setup = new Setup() {
                FrontWing = Convert.ToByte(data[0] - 0x97),
                RearWing = Convert.ToByte(data[1] - 0x97),
                GearRatio1 = Convert.ToByte(data[2] - 0x97),
                GearRatio2 = Convert.ToByte(data[3] - 0x97),
                GearRatio3 = Convert.ToByte(data[4] - 0x97),
                GearRatio4 = Convert.ToByte(data[5] - 0x97),
                GearRatio5 = Convert.ToByte(data[6] - 0x97),
                GearRatio6 = Convert.ToByte(data[7] - 0x97)
            };

            return new ComputerCarSetupReaderResult() { Setup = setup, RawData = data.Skip(8).ToArray() };
        }
    }
}
