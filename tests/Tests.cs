/*
 * Checks the Crypto AES-CBC helpers against a fixed two-block vector. It also checks the Byte
 * helpers for byte swapping, rounding, zero padding, copying and comparing. The array helpers are
 * expected to change the array passed in and return that same array.
 */
using System;
using Xunit;

namespace WiiNand.Tests
{
    public class Tests
    {
        // NIST SP 800-38A F.2.1, CBC-AES128.
        static readonly byte[] Key = Hex("2b7e151628aed2a6abf7158809cf4f3c");
        static readonly byte[] IV = Hex("000102030405060708090a0b0c0d0e0f");
        static readonly byte[] Plain = Hex("6bc1bee22e409f96e93d7e117393172aae2d8a571e03ac9c9eb76fac45af8e51");
        static readonly byte[] Cipher = Hex("7649abac8119b246cee98e9b12e9197d5086cb9b507219ee95db113a917678b2");

        /// <summary>
        /// Turns each pair of hex digits into one byte. It is used only to build the fixed vectors
        /// above.
        /// </summary>
        static byte[] Hex(string s)
        {
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }

        [Fact]
        public void EncryptsInPlace()
        {
            byte[] buf = (byte[])Plain.Clone();
            // Assert.Same requires encryption in place, returning the given array rather than a
            // copy. A length of 32 is exactly two blocks.
            Assert.Same(buf, Crypto.AES_CBC_Crypt(Key, IV, buf, 32));
            Assert.Equal(Cipher, buf);
        }

        [Fact]
        public void DecryptsLengthRoundedUpToBlocks()
        {
            byte[] buf = (byte[])Cipher.Clone();
            // A length of 20 covers one block and part of the second. Getting the whole 32-byte
            // plaintext back shows that the length is rounded up to 32.
            Assert.Same(buf, Crypto.AES_CBC_Decrypt(Key, IV, buf, 20));
            Assert.Equal(Plain, buf);
        }

        [Fact]
        public void BigEndianSwapsEveryWidthWithoutSignLeak()
        {
            Assert.Equal(0x0807060504030201UL, Byte.BigEndian(0x0102030405060708UL));
            Assert.Equal(0x04030201U, Byte.BigEndian(0x01020304U));
            Assert.Equal((ushort)0x0201, Byte.BigEndian((ushort)0x0102));
            // Signed values are swapped as raw bits. The 0x80 byte moves to the low end without
            // sign extension, and 0xFF moves to the top, so the result is negative.
            Assert.Equal(unchecked((long)0xFF00000000000080), Byte.BigEndian(unchecked((long)0x80000000000000FF)));
            Assert.Equal(unchecked((int)0xFF000080), Byte.BigEndian(unchecked((int)0x800000FF)));
            Assert.Equal(unchecked((short)0xFF80), Byte.BigEndian(unchecked((short)0x80FF)));
        }

        [Fact]
        public void RoundUpGoesToNextMultiple()
        {
            Assert.Equal(16, Byte.Round_Up(5, 16));
            Assert.Equal(16, Byte.Round_Up(16, 16));
            Assert.Equal(32, Byte.Round_Up(17, 16));
        }

        [Fact]
        public void RoundUpArrayZeroesOnlyThePadding()
        {
            byte[] buf = { 9, 9, 9, 9, 9, 9, 9, 9 };
            // Arguments 2 and 6 zero indices 2 through 5, from the first index up to just before
            // the second. The bytes outside that range stay 9.
            Assert.Same(buf, Byte.Round_Up_Array(buf, 2, 6));
            Assert.Equal(new byte[] { 9, 9, 0, 0, 0, 0, 9, 9 }, buf);
        }

        [Fact]
        public void ReplaceByteWritesAtPosition()
        {
            byte[] buf = new byte[6];
            // Copies the first 2 source bytes to index 2. The source's third byte is never
            // written.
            Assert.Same(buf, Byte.ReplaceByte(buf, new byte[] { 1, 2, 3 }, 2, 2));
            Assert.Equal(new byte[] { 0, 0, 1, 2, 0, 0 }, buf);
        }

        [Fact]
        public void ArrayByteEqualComparesLengthAndBytes()
        {
            Assert.True(Byte.ArrayByteEqual(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(Byte.ArrayByteEqual(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            Assert.False(Byte.ArrayByteEqual(new byte[] { 1, 2 }, new byte[] { 1, 2, 0 }));
            // A null array is never equal to anything, not even to another null.
            Assert.False(Byte.ArrayByteEqual(null, new byte[0]));
            Assert.False(Byte.ArrayByteEqual(null, null));
        }
    }
}
