/*
 * Static byte helpers: they reverse the byte order of 16-, 32- and 64-bit integers, round a length
 * up to a multiple, zero-fill or overwrite part of a byte array in place, and compare two arrays
 * element by element. The array helpers change the array they are given and return that same
 * array.
 */
using System;

namespace WiiNand
{
    public class Byte
    {

        public static ulong BigEndian(ulong x)
        {
           
            // Each term moves one byte to its mirrored position and masks off the rest, so
            // 0x0102030405060708 becomes 0x0807060504030201; the swap undoes itself, so one call
            // converts either way.
            return
                (x >> 56 & 0xFF) |
                (x >> 40 & 0xFF00) |
                (x >> 24 & 0xFF0000) |
                (x >> 08 & 0xFF000000) |
                (x << 08 & 0xFF00000000) |
                (x << 24 & 0xFF0000000000) |
                (x << 40 & 0xFF000000000000) |
                (x << 56 & 0xFF00000000000000);
        }


        public static long BigEndian(long x)
        {
            // Casting to ulong first makes >> a logical shift, so a negative input's sign bit is
            // not copied into the high bytes before masking.
            return (long)(
                ((ulong)x) >> 56 & 0xFF |
                ((ulong)x) >> 40 & 0xFF00 |
                ((ulong)x) >> 24 & 0xFF0000 |
                ((ulong)x) >> 08 & 0xFF000000 |
                ((ulong)x) << 08 & 0xFF00000000 |
                ((ulong)x) << 24 & 0xFF0000000000 |
                ((ulong)x) << 40 & 0xFF000000000000 |
                ((ulong)x) << 56 & 0xFF00000000000000);
        }

        public static uint BigEndian(uint x)
        {
            return
                (x >> 24 & 0xFF) |
                (x >> 08 & 0xFF00) |
                (x << 08 & 0xFF0000) |
                (x << 24 & 0xFF000000);
        }

        public static int BigEndian(int x)
        {
            return (int)(
                ((uint)x) >> 24 & 0xFF |
                ((uint)x) >> 08 & 0xFF00 |
                ((uint)x) << 08 & 0xFF0000 |
                ((uint)x) << 24 & 0xFF000000);
        }

        public static ushort BigEndian(ushort x)
        {
            return (ushort)((x >> 08 & 0xFF) | (x << 08 & 0xFF00));
        }

        public static short BigEndian(short x)
        {
            return (short)((((ushort)x) >> 08 & 0xFF) | (((ushort)x) << 08 & 0xFF00));
        }





        public static int Round_Up(int X, int N)
        {
            // -N is a mask that clears the low bits only when N is a power of two; for X=5, N=4:
            // -5 & -4 = -8, giving 8, while X=8 stays 8.
            return -(-X & -N);
        }
        public static byte[] Round_Up_Array(byte[] szSource, int iSize, int iRoundSize)
        {

            // Zeroes indices iSize through iRoundSize-1; the array must be at least iRoundSize
            // long or an IndexOutOfRangeException is thrown.
            for (int i = iSize; i < iRoundSize; i++)
            {
                szSource[i] = 0;
            }

            return szSource;


        }
        public static byte[] ReplaceByte(byte[] szSource, byte[] szWrite, int iPosition, int iSize)
        {

            for (int i = 0; i < iSize; i++)
            {
                szSource[iPosition + i] = szWrite[i];
            }

            return szSource;


        }

        public static bool ArrayByteEqual(byte[] left, byte[] right)
        {
            // Two null arrays also count as unequal.
            if(left == null || right == null)
            {
                return false;
            }

            if (left.Length != right.Length)
            {
                return false;
            }
            for(int i = 0; i < left.Length; i++)
            {
                if(left[i] != right[i])
                {
                    return false;
                }
            }
            return true;
        }


    }



}
