/*
 * Checks that EncriptarDescencriptar produces base64 ciphertext and decrypts it back to the
 * accented original.
 */
using System;
using NUnit.Framework;

namespace Norrelin.GuiadePrecios.Tests
{
    public class EncriptarTests
    {
        [Test]
        public void EncriptaEnBase64YDesencriptaElOriginal()
        {
            EncriptarDescencriptar.EncriptarDescencriptar cifrado = new EncriptarDescencriptar.EncriptarDescencriptar();
            string encriptado = cifrado.Encriptar("Guía de Precios");
            Assert.AreNotEqual("Guía de Precios", encriptado);
            // The plain text is 16 bytes in UTF-8, and the ciphertext is pinned at 24 decoded
            // bytes.
            Assert.AreEqual(24, Convert.FromBase64String(encriptado).Length);
            Assert.AreEqual("Guía de Precios", cifrado.Desencriptar(encriptado));
        }
    }
}
