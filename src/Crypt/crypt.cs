/*
 * Encrypts a string into Base64 Rijndael ciphertext, or decrypts such Base64 back into text, using
 * a key and IV derived from a password.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Crypt {
    internal class crypt {
        private const string BuiltInKey = "UExBQ0VIT0xERVJfU0VDUkVU";

        public static string kryptera(string s_Data, string s_Password, bool b_Encrypt) {
            byte[] salt;
            PasswordDeriveBytes pdb;
            Rijndael alg;

            ICryptoTransform operation;
            MemoryStream memStream;
            CryptoStream crptStream;

            // An empty password is replaced by the encrypted form of the decoded built-in
            // constant, and the recursive call ends because its password is the non-empty
            // constant.
            if (s_Password == string.Empty) {
                s_Password = Encoding.UTF8.GetString(Convert.FromBase64String(BuiltInKey));
                s_Password = kryptera(s_Password, BuiltInKey, true);
            }

            salt = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            pdb = new PasswordDeriveBytes(s_Password, salt);
            alg = Rijndael.Create();

            // The key and IV come in turn from one derivation stream with a fixed salt, so a given
            // password always yields the same pair.
            alg.Key = pdb.GetBytes(32);
            alg.IV = pdb.GetBytes(16);

            operation = b_Encrypt ? alg.CreateEncryptor() : alg.CreateDecryptor();
            memStream = new MemoryStream();
            crptStream = new CryptoStream(memStream, operation, CryptoStreamMode.Write);

            try {
                byte[] bin;

                if (b_Encrypt) {
                    bin = Encoding.Unicode.GetBytes(s_Data);
                } else {
                    bin = Convert.FromBase64String(s_Data);
                }

                crptStream.Write(bin, 0, bin.Length);
                // Writes the padded final block; without it the last bytes would be missing from
                // the output.
                crptStream.FlushFinalBlock();

                if (b_Encrypt) {
                    return Convert.ToBase64String(memStream.ToArray());
                } else {
                    return Encoding.Unicode.GetString(memStream.ToArray());
                }
            } catch {
                // Invalid Base64 or a wrong password during decryption ends here as null instead
                // of an exception.
                return null;
            }
        }
    }
}
