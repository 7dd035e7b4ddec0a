/*
 * Turns UTF-8 text into Base64 TripleDES ciphertext and back. The string overloads convert between
 * text and bytes, then call the byte overloads to do the work. Each byte overload makes its
 * TripleDES key by hashing the key field with MD5 and encrypts or decrypts in a single
 * TransformFinalBlock call. Decryption only reverses encryption when both sides use the same key
 * field.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace EncriptarDescencriptar
{
    public class EncriptarDescencriptar
    {
        /// <summary>
        /// Set once in the constructor and hashed again on every call, so both directions get the
        /// same derived key.
        /// </summary>
        private String key;
        public EncriptarDescencriptar()
        {
            key = "CLAVE_DE_CIFRADO_PLACEHOLDER"; 
        }
        public String Encriptar(String texto)
        {
            byte[] totalBytes;
            byte[] originalBytes;

            originalBytes = UTF8Encoding.UTF8.GetBytes(texto);

            totalBytes = Encriptar(originalBytes);

            // Ciphertext length is a multiple of 8, so 16 bytes become 24 Base64 characters.
            return Convert.ToBase64String(totalBytes, 0, totalBytes.Length);
        }
        public byte[] Encriptar(byte[] Arreglo_a_Cifrar)
        {
            //Se utilizan las clases de encriptación provistas por el Framework
            //Algoritmo MD5
            MD5CryptoServiceProvider HashProveedor = new MD5CryptoServiceProvider();
            // MD5 gives 16 bytes, which is a valid TripleDES key length.
            byte[] TDESKey = HashProveedor.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            HashProveedor.Clear();
            //Algoritmo TripleDES
            TripleDESCryptoServiceProvider DataEncriptacion = new TripleDESCryptoServiceProvider();
            DataEncriptacion.Key = TDESKey;
            // ECB uses no IV, so the ciphertext alone is enough to decrypt.
            DataEncriptacion.Mode = CipherMode.ECB;
            // PKCS7 pads up to the next multiple of 8: 5 input bytes become 8, and 8 input bytes
            // become 16.
            DataEncriptacion.Padding = PaddingMode.PKCS7;

            byte[] Datos_Encriptados = DataEncriptacion.CreateEncryptor().TransformFinalBlock(Arreglo_a_Cifrar, 0, Arreglo_a_Cifrar.Length);
            DataEncriptacion.Clear();
            return Datos_Encriptados;
        }
        public String Desencriptar(String textoEncriptado)
        {
            byte[] totalBytes;
            byte[] encryptedBytes;

            // Input that is not valid Base64 throws FormatException here.
            encryptedBytes = Convert.FromBase64String(textoEncriptado);
            totalBytes = Desencriptar(encryptedBytes);

            return UTF8Encoding.UTF8.GetString(totalBytes);
        }
        public byte[] Desencriptar(byte[] Array_a_Descifrar)
        {
            //Se utilizan las clases de encriptación provistas por el Framework
            //Algoritmo MD5
            MD5CryptoServiceProvider HashProveedor = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProveedor.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            HashProveedor.Clear();

            //Algoritmo TripleDES
            TripleDESCryptoServiceProvider DataEncriptacion = new TripleDESCryptoServiceProvider();
            DataEncriptacion.Key = TDESKey;
            DataEncriptacion.Mode = CipherMode.ECB;
            DataEncriptacion.Padding = PaddingMode.PKCS7;

            // A different key or changed data usually fails the padding check and throws
            // CryptographicException.
            byte[] Datos_Desencriptados = DataEncriptacion.CreateDecryptor().TransformFinalBlock(Array_a_Descifrar, 0, Array_a_Descifrar.Length);
            DataEncriptacion.Clear();
            return Datos_Desencriptados;
        }

    }
}
