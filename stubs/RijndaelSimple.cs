// Stand-in: a small working replacement for RijndaelSimple of the maker's library
// Quatevia.Outils.Crypto, which is not part of these sources and is served by no registry.
// It holds only the member that the library calls, written from its caller, and decrypts for real:
// Base64 text in; key (32 bytes) and IV (16 bytes) taken in that order from
// PBKDF2-HMAC-SHA256(clef, C_SEL, C_ITERATIONS); AES (Rijndael, 128-bit block) CBC, PKCS7;
// plain text out as UTF-8. A wrong key or a text that is no cipher throws.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Quatevia.Outils.Crypto
{
    /// <summary>
    /// Déchiffrement Rijndael (AES-256 CBC) d'une chaine en Base64
    /// </summary>
    public class RijndaelSimple
    {
        private static readonly byte[] C_SEL = Encoding.ASCII.GetBytes("QtvFiness");
        private const int C_ITERATIONS = 10000;

        /// <summary>
        /// Déchiffre une chaine en Base64 avec la clef donnée
        /// </summary>
        public string decrypterChaine(string clef, string sTexteChiffre)
        {
            byte[] lCles = Rfc2898DeriveBytes.Pbkdf2(clef, C_SEL, C_ITERATIONS, HashAlgorithmName.SHA256, 48);
            using (Aes lAes = Aes.Create())
            {
                lAes.Key = lCles.AsSpan(0, 32).ToArray();
                byte[] lClair = lAes.DecryptCbc(Convert.FromBase64String(sTexteChiffre), lCles.AsSpan(32, 16), PaddingMode.PKCS7);
                return Encoding.UTF8.GetString(lClair);
            }
        }
    }
}
