/*
 * Offers three independent reversible encodings for strings, streams and files. Encrypt and
 * Decrypt, also reached through Encrypt64 and Decrypt64, use DES with an 8-byte key from
 * GetByteKeys64 and a fixed 8-byte IV, and exchange text as Base64. The methods ending in 256 use
 * Rijndael with a 24-byte key from GetByteKeys256 and a fixed 16-byte IV. VBEncrypt and VBDecrypt
 * XOR text with a pass through fnGarble and write it as length-prefixed hex. Each decryptor undoes
 * only its own encryptor under the same key string, and instances hold only constant fields, so
 * one object can serve any number of calls.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;

namespace CustomerDataUpdation
{
    internal class Security
    {
        #region Members

        /// <summary>
        /// IV for every Rijndael method; its 16 bytes match the 128-bit block that RijndaelManaged
        /// uses by default, and changing it makes earlier output undecryptable.
        /// </summary>
        private byte[] VECTOR_IV_256 = { 0x77, 0x01, 0x1F, 0xC0, 0xE8, 0xF1, 0x39, 0x91, 0x78, 0x3C, 0x39, 0x8D, 0x72, 0x87, 0x8B, 0xB6 };
        /// <summary>
        /// Appended to every Rijndael key string before the cut to 24 characters, so short keys are
        /// filled out from it; changing it changes every derived key.
        /// </summary>
        private string SEED_KEY_BASE = "SEED_KEY_PLACEHOLDER_24C";
        /// <summary>
        /// IV for the DES methods; DES needs exactly 8 bytes, one block.
        /// </summary>
        private byte[] VECTOR_IV_64 = { 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF, 0x12, 0x78 };

        #endregion

        #region Class Lifetime
        internal Security()
        {
        }
        #endregion

        #region Class Methods

        /// <summary>
        /// Form byte array(KEY) of 24 bytes for Rijndael encryption
        /// </summary>
        /// <param name="strKey">The key string value</param>
        /// <returns>Bye array</returns>
        private byte[] GetByteKeys256(string strKey)
        {
            UTF8Encoding encUTF8 = null;
            byte[] byteKey = null;

            try
            {
                encUTF8 = new UTF8Encoding();
                // Example: "abc " becomes "ABC", then "ABC" plus SEED_KEY_BASE, cut to "ABC" and
                // the base's first 21 characters; keys differing only in case or surrounding
                // spaces derive the same bytes.
                strKey = strKey.Trim().ToUpper();
                strKey = strKey + SEED_KEY_BASE;
                // Limit to 24 bytes
                strKey = strKey.Substring(0, 24);
                // Substring(0, 24) throws ArgumentOutOfRangeException if key plus base is under 24
                // characters, and only the first 24 count. Twenty-four ASCII characters give 24
                // UTF-8 bytes, a 192-bit key; a non-ASCII character encodes as several bytes, and
                // Rijndael accepts only 16, 24 or 32.
                byteKey = encUTF8.GetBytes(strKey);

                return byteKey;
            }
            catch
            {
                throw;
            }
            finally
            {
                encUTF8 = null;
            }
        }

        /// <summary>
        /// Form byte array(KEY) for encryption
        /// </summary>
        /// <param name="strKey">The key string value</param>
        /// <returns>Bye array</returns>
        private byte[] GetByteKeys64(string strKey)
        {
            UTF8Encoding encUTF8 = null;
            byte[] byteKey = null;

            try
            {
                encUTF8 = new UTF8Encoding();
                // Padded with spaces or cut to exactly 8 characters: "pw" gives "PW" plus six
                // spaces and "longpassword" gives "LONGPASS", so only a key's first 8 characters
                // count.
                strKey = strKey.Trim().ToUpper();
                strKey = strKey.PadRight(8, ' ');
                strKey = strKey.Substring(0, 8);
                // A non-ASCII character yields more than 8 UTF-8 bytes, which DES rejects as a key
                // size.
                byteKey = encUTF8.GetBytes(strKey);

                return byteKey;
            }
            catch
            {
                throw;
            }
            finally
            {
                encUTF8 = null;
            }
        }

        /// <summary>
        /// Encrypt
        /// </summary>
        /// <param name="strKey">Encryption key</param>
        /// <param name="strString">String to encrypt</param>
        /// <returns>Encrypted string</returns>
        internal string Encrypt64(string strKey, string strString)
        {
            try
            {
                // Same DES scheme as Encrypt, so Encrypt64 output decrypts with Decrypt or
                // Decrypt64; the catch only rethrows.
                return this.Encrypt(strKey, strString);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Decrypt
        /// </summary>
        /// <param name="strKey">Encryption key</param>
        /// <param name="strString">String to encrypt</param>
        /// <returns>Decrypted string</returns>
        internal string Decrypt64(string strKey, string strString)
        {
            try
            {
                return this.Decrypt(strKey, strString);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Encrypt string
        /// </summary>
        /// <param name="strKey">Key for encryption</param>
        /// <param name="strString">Value to encrypt</param>
        /// <returns>Encrypted value</returns>
        internal string Encrypt(string strKey, string strString)
        {
            UTF8Encoding encUTF8 = null;
            byte[] strKeyCode = null;
            byte[] strValueCode = null;
            MemoryStream msEncrypt = null;
            CryptoStream csEncrypt = null;
            SymmetricAlgorithm desEnc = null;
            string strEncrypted = "";

            try
            {
                strKeyCode = this.GetByteKeys64(strKey);
                encUTF8 = new UTF8Encoding();
                // Text is encoded as UTF-8, matching the UTF-8 decode in Decrypt.
                strValueCode = encUTF8.GetBytes(strString);

                msEncrypt = new MemoryStream();
                desEnc = new DESCryptoServiceProvider();
                // The algorithm keeps its default CBC mode and PKCS7 padding, so output is whole
                // 8-byte blocks: 5 input bytes become 8, and 8 become 16 because a full padding
                // block is added.
                csEncrypt = new CryptoStream(msEncrypt, desEnc.CreateEncryptor(strKeyCode, VECTOR_IV_64), CryptoStreamMode.Write);
                csEncrypt.Write(strValueCode, 0, strValueCode.Length);
                // Writes the padded last block into msEncrypt; reading msEncrypt before this would
                // miss it.
                csEncrypt.FlushFinalBlock();

                // Base64 of 8 bytes is 12 characters, and of 16 bytes 24.
                strEncrypted = Convert.ToBase64String(msEncrypt.ToArray());

                return strEncrypted;
            }
            catch
            {
                throw;
            }
            finally
            {
                encUTF8 = null;
                strKeyCode = null;
                strValueCode = null;
                msEncrypt = null;
                desEnc = null;
                csEncrypt = null;
            }
        }

        /// <summary>
        /// Decrypt string
        /// </summary>
        /// <param name="strKey">Key for decryption</param>
        /// <param name="strString">Value to decrypt</param>
        /// <returns>Decrypted value</returns>
        internal string Decrypt(string strKey, string strString)
        {
            UTF8Encoding encUTF8 = null;
            byte[] strKeyCode = null;
            byte[] strValueCode = null;
            MemoryStream msEncrypt = null;
            string strDecrypted = "";
            SymmetricAlgorithm desDec = null;
            CryptoStream csDecrypt = null;

            try
            {
                strKeyCode = this.GetByteKeys64(strKey);
                encUTF8 = new UTF8Encoding();
                // Input that is not valid Base64 throws FormatException here, before any
                // decryption.
                strValueCode = Convert.FromBase64String(strString);

                msEncrypt = new MemoryStream();
                desDec = new DESCryptoServiceProvider();
                // In Write mode the CryptoStream pushes decrypted bytes into msEncrypt, which is
                // read back afterwards.
                csDecrypt = new CryptoStream(msEncrypt, desDec.CreateDecryptor(strKeyCode, VECTOR_IV_64), CryptoStreamMode.Write);
                csDecrypt.Write(strValueCode, 0, strValueCode.Length);
                // Padding is checked here; a wrong key or altered text usually throws
                // CryptographicException, which the rethrow passes on.
                csDecrypt.FlushFinalBlock();

                strDecrypted = encUTF8.GetString(msEncrypt.ToArray());

                return strDecrypted;
            }
            catch
            {
                throw;
            }
            finally
            {
                encUTF8 = null;
                strKeyCode = null;
                strValueCode = null;
                msEncrypt = null;
                desDec = null;
                csDecrypt = null;
            }
        }

        /// <summary>
        /// Encrypt with mode SymmetricAlgorithRijndael and keysize256 two way encryption
        /// </summary>
        /// <param name="strKey">Key for encryption</param>
        /// <param name="strString">Value to encrypt</param>
        /// <returns>Encrypted value</returns>
        internal string Encrypt256(string strKey, string strString)
        {
            UTF8Encoding encUTF8 = null;
            byte[] strKeyCode = null;
            byte[] strValueCode = null;
            MemoryStream msEncrypt = null;
            CryptoStream csEncrypt = null;
            string strEncrypted = "";
            SymmetricAlgorithm regEnc = null;

            try
            {
                // Same flow as Encrypt but with Rijndael and the 24-byte key; the 128-bit default
                // block makes output a multiple of 16 bytes, so "hello" (5 bytes) becomes 16 bytes
                // and 24 Base64 characters.
                strKeyCode = this.GetByteKeys256(strKey);
                encUTF8 = new UTF8Encoding();
                strValueCode = encUTF8.GetBytes(strString);

                msEncrypt = new MemoryStream();
                regEnc = new RijndaelManaged();
                csEncrypt = new CryptoStream(msEncrypt, regEnc.CreateEncryptor(strKeyCode, VECTOR_IV_256), CryptoStreamMode.Write);
                csEncrypt.Write(strValueCode, 0, strValueCode.Length);
                csEncrypt.FlushFinalBlock();

                strEncrypted = Convert.ToBase64String(msEncrypt.ToArray());

                return strEncrypted;
            }
            catch
            {
                throw;
            }
            finally
            {
                encUTF8 = null;
                strKeyCode = null;
                strValueCode = null;
                msEncrypt = null;
                regEnc = null;
                csEncrypt = null;
            }
        }

        /// <summary>
        /// Decrypt with mode SymmetricAlgorithRijndael and keysize256 two way decryption
        /// </summary>
        /// <param name="strKey">Key for decryption</param>
        /// <param name="strString">Value to decrypt</param>
        /// <returns>Decrypted value</returns>
        internal string Decrypt256(string strKey, string strString)
        {
            UTF8Encoding encUTF8 = null;
            byte[] strKeyCode = null;
            byte[] strValueCode = null;
            MemoryStream msEncrypt = null;
            CryptoStream csEncrypt = null;
            string strEncrypted = "";
            SymmetricAlgorithm regDec = null;

            try
            {
                strKeyCode = this.GetByteKeys256(strKey);
                encUTF8 = new UTF8Encoding();
                // Expects Encrypt256 output under the same key; bad Base64 throws FormatException
                // here, and a wrong key usually throws CryptographicException at FlushFinalBlock.
                strValueCode = Convert.FromBase64String(strString);

                msEncrypt = new MemoryStream();
                regDec = new RijndaelManaged();
                csEncrypt = new CryptoStream(msEncrypt, regDec.CreateDecryptor(strKeyCode, VECTOR_IV_256), CryptoStreamMode.Write);
                csEncrypt.Write(strValueCode, 0, strValueCode.Length);
                csEncrypt.FlushFinalBlock();

                strEncrypted = encUTF8.GetString(msEncrypt.ToArray());

                return strEncrypted;
            }
            catch
            {
                throw;
            }
            finally
            {
                encUTF8 = null;
                strKeyCode = null;
                strValueCode = null;
                msEncrypt = null;
                regDec = null;
                csEncrypt = null;
            }
        }

        /// <summary>
        /// Encrypt stream with mode SymmetricAlgorithRijndael and keysize 256 two way encryption
        /// </summary>
        /// <param name="strKey">Encryption key</param>
        /// <param name="inputStream">Stream to encrypt</param>
        /// <returns>Encrypted stream as MemoryStream</returns>
        internal MemoryStream EncryptStream256(string strKey, Stream inputStream)
        {
            byte[] strKeyCode = null;
            MemoryStream msEncrypt = null;
            byte[] strBuffer = null;
            int bufSize = 0;
            SymmetricAlgorithm objRegSym = null;
            CryptoStream csEncrypt = null;

            try
            {
                // Input is read in 1000-byte chunks, so any length works, but all of the
                // ciphertext is held in one MemoryStream.
                strBuffer = new byte[1000];
                strKeyCode = this.GetByteKeys256(strKey);
                msEncrypt = new MemoryStream();

                objRegSym = new RijndaelManaged();
                csEncrypt = new CryptoStream(msEncrypt, objRegSym.CreateEncryptor(strKeyCode, VECTOR_IV_256), CryptoStreamMode.Write);

                // Rewinds the input so encryption starts at its first byte whatever the caller
                // read before; a stream that cannot seek throws NotSupportedException here.
                inputStream.Position = 0;

                while ((bufSize = inputStream.Read(strBuffer, 0, 1000)) > 0)
                {
                    csEncrypt.Write(strBuffer, 0, bufSize);
                }

                // Writes the padded final block; csEncrypt is not disposed, which keeps msEncrypt
                // open, since disposing a CryptoStream closes the stream under it.
                csEncrypt.FlushFinalBlock();
                msEncrypt.Flush();

                // The returned stream's Position is at its end; callers must set it to 0 before
                // Read, while WriteTo and ToArray ignore it.
                return msEncrypt;
            }
            catch
            {
                throw;
            }
            finally
            {
                strKeyCode = null;
                objRegSym = null;
                csEncrypt = null;
                strBuffer = null;
            }
        }

        /// <summary>
        /// Decrypt stream with mode SymmetricAlgorithRijndael two way decryption
        /// </summary>
        /// <param name="strKey">Decryption key</param>
        /// <param name="inputStream">Stream to decrypt</param>
        /// <returns>Decrypted stream as MemoryStream</returns>
        internal MemoryStream DecryptStream256(string strKey, Stream inputStream)
        {
            byte[] strKeyCode = null;
            byte[] strBuffer = null;
            int bufSize = 0;
            CryptoStream csDecrypt = null;
            MemoryStream msDecrypt = null;
            SymmetricAlgorithm objRegSym = null;

            try
            {
                strBuffer = new byte[1000];
                strKeyCode = this.GetByteKeys256(strKey);
                msDecrypt = new MemoryStream();

                objRegSym = new RijndaelManaged();
                csDecrypt = new CryptoStream(msDecrypt, objRegSym.CreateDecryptor(strKeyCode, VECTOR_IV_256), CryptoStreamMode.Write);

                // Same rewind as EncryptStream256; the input must be complete EncryptStream256
                // output under the same key.
                inputStream.Position = 0;

                while ((bufSize = inputStream.Read(strBuffer, 0, 1000)) > 0)
                {
                    csDecrypt.Write(strBuffer, 0, bufSize);
                }
                // A wrong key or truncated input usually throws CryptographicException here, when
                // the padding is checked.
                csDecrypt.FlushFinalBlock();
                msDecrypt.Flush();

                // Returned positioned at its end, like the result of EncryptStream256.
                return msDecrypt;
            }
            catch
            {
                throw;
            }
            finally
            {
                objRegSym = null;
                csDecrypt = null;
                strKeyCode = null;
                strBuffer = null;
            }
        }

        /// <summary>
        /// Facility to open file for read/write for encryptio/deecryption
        /// </summary>
        /// <param name="fileName">File to open</param>
        /// <param name="fileMode">File open mode</param>
        /// <param name="fileAccess">File open access</param>
        /// <returns>A FileStream instance</returns>
        internal Stream OpenFile(string fileName, FileMode fileMode, FileAccess fileAccess)
        {
            Stream objStream = null;
            FileInfo fi = null;

            try
            {
                fi = new FileInfo(fileName);

                // Only FileMode.Open is checked in advance; other modes, such as Create, make the
                // file or truncate an existing one. The caller owns the returned stream and must
                // close it.
                if (!fi.Exists && fileMode == FileMode.Open)
                {
                    throw new Exception("System exception occured in Security. File does not exists.");
                }

                objStream = new FileStream(fileName, fileMode, fileAccess);

                return objStream;
            }
            catch
            {
                throw;
            }
            finally
            {
                fi = null;
            }
        }

        /// <summary>
        /// Encrypt file
        /// </summary>
        /// <param name="strKey">Key to encrypt</param>
        /// <param name="fileNameInput">File to encrypt</param>
        /// <param name="fileNameOutput">File to save</param>
        internal void EncryptFile256(string strKey, string fileNameInput, string fileNameOutput)
        {
            Stream inputStream = null;
            Stream outputStream = null;
            MemoryStream msEncrypt = null;

            try
            {
                inputStream = this.OpenFile(fileNameInput, FileMode.Open, FileAccess.Read);
                // The output is opened with Create before any encryption, so an existing output
                // file is truncated even if encryption then throws.
                outputStream = this.OpenFile(fileNameOutput, FileMode.Create, FileAccess.Write);
                // The whole encrypted file is held in memory before WriteTo copies it to the
                // output.
                msEncrypt = this.EncryptStream256(strKey, inputStream);
                msEncrypt.WriteTo(outputStream);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Both files are closed on success and on failure; if opening the output throws,
                // the input already opened is still closed.
                if (inputStream != null)
                    inputStream.Close();
                if (outputStream != null)
                    outputStream.Close();
                msEncrypt = null;
            }
        }

        /// <summary>
        /// Decrypt file
        /// </summary>
        /// <param name="strKey">Key to decrypt</param>
        /// <param name="fileNameInput">File to decrypt</param>
        /// <param name="fileNameOutput">File to save</param>
        internal void DecryptFile256(string strKey, string fileNameInput, string fileNameOutput)
        {
            Stream inputStream = null;
            Stream outputStream = null;
            MemoryStream msDecrypt = null;

            try
            {
                inputStream = this.OpenFile(fileNameInput, FileMode.Open, FileAccess.Read);
                outputStream = this.OpenFile(fileNameOutput, FileMode.Create, FileAccess.Write);
                // With a wrong key DecryptStream256 throws after the output file was created,
                // leaving that file empty.
                msDecrypt = this.DecryptStream256(strKey, inputStream);
                msDecrypt.WriteTo(outputStream);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (inputStream != null)
                    inputStream.Close();
                if (outputStream != null)
                    outputStream.Close();
                msDecrypt = null;
            }
        }

        /// <summary>
        /// VB 6.0 encrtion
        /// </summary>
        /// <param name="pass">USer pass</param>
        /// <param name="str">Text to enctypt</param>
        /// <returns>Encrypt txt as string</returns>
        internal string VBEncrypt(string pass, string str)
        {
            String strVal;
            String strEncryptVal;
            String strByte;
            byte[] arrAsc;

            // The text is XOR-garbled first; VBDecrypt undoes this by garbling again with the same
            // pass.
            str = fnGarble(pass, str);

            strEncryptVal = string.Empty;

            arrAsc = System.Text.Encoding.ASCII.GetBytes(str);//arrAsc is the string convert to ascii code
            foreach (byte b in arrAsc)
            {
                // Each byte plus 10 is written as uppercase hex padded to two digits; bytes here
                // are XORs of ASCII bytes, so they are at most 127 and the sum at most 137 ("89").
                // Example: 0x03 becomes "0D".
                strVal = (b + 10).ToString("X"); //("X") convert to hexadecimal
                strVal = strVal.PadLeft(2, '0');
                strEncryptVal += strVal;
            }
            // Prefixes the hex length as three decimal digits: garbled bytes 0x03 and 0x11 give
            // "0D1B", length 4, so the result is "0040D1B"; the prefix stays at three digits, as
            // VBDecrypt reads it, only for texts under 500 characters.
            strEncryptVal = strEncryptVal.Length.ToString().PadLeft(3, '0') + strEncryptVal;
            return strEncryptVal;
        }

        /// <summary>
        /// VB 6.0 decryption
        /// </summary>
        /// <param name="pass">User pass</param>
        /// <param name="str">Encrypted txt</param>
        /// <returns>Decrypted txt</returns>
        internal string VBDecrypt(string pass, string str)
        {
            String strVal = "";
            String strDecryptVal = "";
            // Reads the first three characters as a decimal count and takes that many characters
            // after them, so "0040D1B" gives "0D1B"; anything past that span is ignored, a
            // non-numeric prefix throws FormatException and a count beyond the string throws
            // ArgumentOutOfRangeException.
            strDecryptVal = str.Substring(3, (int)Convert.ToInt16(str.Substring(0, 3)));
            str = "";
            for (int i = 0; i < strDecryptVal.Length; i += 2)
            {
                strVal = strDecryptVal.Substring(i, 2);
                // Each hex pair minus 10 becomes one character: "0D" gives 0x03 and "1B" gives
                // 0x11. A pair below "0A" gives a negative number, and Convert.ToChar throws
                // OverflowException.
                str += Convert.ToChar(int.Parse(strVal, NumberStyles.HexNumber) - 10).ToString();
            }
            // XOR is its own inverse, so garbling with the same pass restores the text: with pass
            // "BA", 0x03 and 0x11 give "AP".
            return fnGarble(pass, str);
        }

        /// <summary>
        /// Garble the text for VB 6.0 encrption and decryption
        /// </summary>
        /// <param name="pass">User Pass</param>
        /// <param name="str">Text to garble</param>
        /// <returns>Garbled text</returns>
        private string fnGarble(string pass, string str)
        {
            int i = 0;
            int j;
            string strVal="";
            byte[] passAry;
            byte[] strAry;
            // ASCII encoding turns each non-ASCII character into "?", so only ASCII text survives
            // the round trip unchanged.
            passAry = System.Text.Encoding.ASCII.GetBytes(pass); //string convert to ascii code
            strAry = System.Text.Encoding.ASCII.GetBytes(str);
            
            foreach (byte b in strAry)
            {
                // Cycles through the pass: with pass "BA" and text "AP", 'A' XOR 'B' gives 0x03
                // and 'P' XOR 'A' gives 0x11, and a longer text starts over at the pass's first
                // byte. A non-empty text with an empty pass throws IndexOutOfRangeException on
                // passAry[0].
                j = passAry[i];
                i = i + 1;
                if (i >= passAry.Length)
                    i = 0;
                strVal = strVal + Convert.ToChar(b ^ j).ToString();
            }
            return strVal;
        }

        #region IDispose

        /// <summary>
        /// IDispose method
        /// </summary>
        public void Dispose()
        {
          
        }

        #endregion

        #endregion
    }
}
