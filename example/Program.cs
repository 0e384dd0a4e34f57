/*
 * Encrypts a command-line text with AES-CBC under a zero IV and prints the ciphertext as lowercase
 * hex. It then decrypts the buffer, prints whether it matches the padded plaintext, and prints the
 * text length byte-swapped.
 */
using System;
using System.Text;

namespace WiiNand
{
    // Usage: KEY TEXT, KEY being the 16-byte AES key as 32 hex digits.
    class Program
    {
        static void Main(string[] args)
        {
            byte[] szKey = new byte[args[0].Length / 2];
            for (int i = 0; i < szKey.Length; i++)
            {
                szKey[i] = Convert.ToByte(args[0].Substring(2 * i, 2), 16);
            }
            byte[] szText = Encoding.UTF8.GetBytes(args[1]);

            // The buffer grows to whole 16-byte blocks: 5 bytes gives 16, and 17 gives 32.
            int iRoundSize = Byte.Round_Up(szText.Length, 16);
            byte[] szBuffer = Byte.ReplaceByte(new byte[iRoundSize], szText, 0, szText.Length);
            Byte.Round_Up_Array(szBuffer, szText.Length, iRoundSize);
            // The copy is kept so the decrypted buffer can be checked against the padded
            // plaintext.
            byte[] szCopy = (byte[])szBuffer.Clone();

            Crypto.AES_CBC_Crypt(szKey, new byte[16], szBuffer, szText.Length);
            Console.WriteLine(BitConverter.ToString(szBuffer).Replace("-", "").ToLower());
            Crypto.AES_CBC_Decrypt(szKey, new byte[16], szBuffer, szText.Length);
            Console.WriteLine(Byte.ArrayByteEqual(szBuffer, szCopy));
            // For a 5-byte text, the swapped length prints as 05000000.
            Console.WriteLine(Byte.BigEndian((uint)szText.Length).ToString("X8"));
        }
    }
}
