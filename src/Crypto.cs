/*
 * Encrypts and decrypts a buffer in place with AES in CBC mode and no padding; each method builds
 * a fresh Rijndael engine from the caller's key and IV, runs a single transform, and returns the
 * same array it was given.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;


namespace WiiNand
{
    public class Crypto
    {
        public static byte[] AES_CBC_Decrypt(byte[] szKey, byte[] szIV, byte[] szIn, int iLen)
        {
            Rijndael iEngine = Rijndael.Create();

            // A 128-bit block size is what makes Rijndael match AES.
            iEngine.BlockSize = 128;
            iEngine.KeySize = 128;
            iEngine.Mode = CipherMode.CBC;
            iEngine.Key = szKey;
            iEngine.IV = szIV;
            iEngine.Padding = PaddingMode.None;

            ICryptoTransform Decryptor = iEngine.CreateDecryptor();
            // Plaintext is written back over szIn from offset 0. With no padding, the count must
            // be a whole number of 16-byte blocks, so iLen goes through Round_Up with 16, and szIn
            // must be at least that long.
            Decryptor.TransformBlock(szIn, 0, Byte.Round_Up(iLen, 16), szIn, 0);
            Decryptor.Dispose();
            iEngine.Dispose();

            return szIn;
        }


        public static byte[] AES_CBC_Crypt(byte[] szKey, byte[] szIV, byte[] szIn, int iLen)
        {
            Rijndael iEngine = Rijndael.Create();

            iEngine.BlockSize = 128;
            iEngine.KeySize = 128;
            iEngine.Mode = CipherMode.CBC;
            iEngine.Key = szKey;
            iEngine.IV = szIV;
            iEngine.Padding = PaddingMode.None;

            ICryptoTransform Encryptor = iEngine.CreateEncryptor();
            // As in decryption, the ciphertext replaces the caller's plaintext in szIn.
            Encryptor.TransformBlock(szIn, 0, Byte.Round_Up(iLen, 16), szIn, 0);
            Encryptor.Dispose();
            iEngine.Dispose();

            return szIn;
        }
    }
}
