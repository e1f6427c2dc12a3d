// Stand-in for Java.Util.UUID: NameUUIDFromBytes is the real name-based (MD5, version 3) UUID.
using System.Security.Cryptography;
using System.Text;

namespace Java.Util
{
    public sealed partial class UUID : Java.Lang.Object
    {
        /// <summary>
        /// Equality here is by reference; java.util.UUID compares these two values.
        /// </summary>
        readonly long mostSigBits;
        readonly long leastSigBits;

        public UUID(long mostSigBits, long leastSigBits)
        {
            this.mostSigBits = mostSigBits;
            this.leastSigBits = leastSigBits;
        }

        public static UUID NameUUIDFromBytes(byte[] name)
        {
            byte[] md5 = MD5.HashData(name);
            md5[6] = (byte)((md5[6] & 0x0f) | 0x30);
            md5[8] = (byte)((md5[8] & 0x3f) | 0x80);
            long msb = 0, lsb = 0;
            for (int i = 0; i < 8; i++) msb = (msb << 8) | md5[i];
            for (int i = 8; i < 16; i++) lsb = (lsb << 8) | md5[i];
            return new UUID(msb, lsb);
        }

        public override string ToString()
        {
            string hex = ((ulong)mostSigBits).ToString("x16") + ((ulong)leastSigBits).ToString("x16");
            return new StringBuilder(hex).Insert(20, '-').Insert(16, '-').Insert(12, '-').Insert(8, '-').ToString();
        }
    }
}
