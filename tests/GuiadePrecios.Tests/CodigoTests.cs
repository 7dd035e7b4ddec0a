/*
 * Drives the frmCodigo form through its send button. Abrir fills the fields and shows the form,
 * and Enviados lists the .eml files in a mail folder under Ayuda.Raiz. Each test compares that
 * list before and after the click to tell whether a message was written. The success test splits
 * the stored message into headers and a base64 body and decodes it. The failure tests check the
 * single message raised and that the form stays open. Each fixture runs in an STA apartment, which
 * Windows Forms needs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace Norrelin.GuiadePrecios.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class CodigoTests
    {
        /// <summary>
        /// Every sent message is expected to appear here as an .eml file. Files left from earlier
        /// runs do no harm, because tests compare snapshots taken before and after.
        /// </summary>
        static readonly string Correo = Path.Combine(Ayuda.Raiz, ".servidores", "correo");

        static frmCodigo Abrir(string nombre, string email, string notas)
        {
            frmCodigo codigo = new frmCodigo();
            // The code is fixed so that the body check can look for it literally.
            codigo.txtCodigo.Text = "EQUIPO-7";
            codigo.txtNombre.Text = nombre;
            codigo.txtEmail.Text = email;
            codigo.txtNotas.Text = notas;
            // The form is shown before the click so that Visible and IsDisposed afterwards reflect
            // what the click handler did.
            codigo.Show();
            return codigo;
        }

        static string[] Enviados()
        {
            return Directory.GetFiles(Correo, "*.eml");
        }

        [Test]
        public void EnviaElCodigoAlAdministrador()
        {
            string[] antes = Enviados();
            frmCodigo codigo = Abrir("Ana Pérez", "ana.perez@cliente.example", "<Toyota> 2010");
            // A successful send must raise exactly this one message and then dispose the form.
            CollectionAssert.AreEqual(new[] { "El correo electrónico se ha enviado correctamente" }, Ayuda.Mensajes(codigo.btnCorreo.PerformClick));
            Assert.IsTrue(codigo.IsDisposed);
            // Except against the earlier snapshot isolates the file written by this click, even
            // when the folder already holds messages.
            string[] nuevos = Enviados().Except(antes).ToArray();
            Assert.AreEqual(1, nuevos.Length);
            // The split happens at the first blank line, which separates headers from body. The
            // limit of 2 keeps any later blank lines inside the body part.
            string[] partes = File.ReadAllText(nuevos[0]).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
            StringAssert.Contains("From: \"Informe Norrelin\" <info@dealer.example>\r\nTo: admin@dealer.example\r\nCc: support@vendor.example\r\nSubject: Registrar en Guia de precios\r\n", partes[0]);
            // The body is base64 of UTF-8 text, so the accented characters in the expected strings
            // decode intact.
            string cuerpo = Encoding.UTF8.GetString(Convert.FromBase64String(partes[1]));
            StringAssert.Contains("el código del equipo es 'EQUIPO-7'", cuerpo);
            // Notes are HTML-encoded in the body, so the angle brackets typed by the user appear
            // as entities.
            StringAssert.Contains("Notas del usuario : &lt;Toyota&gt; 2010", cuerpo);
            // Checking after HtmlDecode lets this pass whether the accented name is written as a
            // character or as an entity.
            StringAssert.Contains("Ana Pérez, E-mail ana.perez@cliente.example", WebUtility.HtmlDecode(cuerpo));
        }

        [Test]
        public void AvisaDeNombreOEmailQueFaltanOSonIncorrectosYNoEnvia()
        {
            string[] antes = Enviados();
            // Each case is name, email and expected message. A whitespace-only name counts as
            // missing, and a domain without a dot is rejected.
            foreach (var caso in new[] {
                new[] { "   ", "ana@cliente.example", "Debe indicar el nombre" },
                new[] { "Ana", "", "Debe indicar el E-mail" },
                new[] { "Ana", "ana@cliente", "El E-mail indicado es incorrecto" } })
            {
                using (frmCodigo codigo = Abrir(caso[0], caso[1], ""))
                {
                    CollectionAssert.AreEqual(new[] { caso[2] }, Ayuda.Mensajes(codigo.btnCorreo.PerformClick));
                    Assert.IsTrue(codigo.Visible);
                }
            }
            // AreEquivalent against the first snapshot proves that none of the three rejected
            // cases wrote a message.
            CollectionAssert.AreEquivalent(antes, Enviados());
        }

        [Test]
        public void SinServidorDeCorreoAvisaYQuedaAbierto()
        {
            Ayuda.Detenido("smtp", () =>
            {
                using (frmCodigo codigo = Abrir("Ana", "ana@cliente.example", "notas"))
                {
                    // Single requires exactly one message. Only its start is fixed, so anything
                    // appended after that sentence is not checked.
                    string mensaje = Ayuda.Mensajes(codigo.btnCorreo.PerformClick).Single();
                    StringAssert.StartsWith("Problemas enviando el correo, verifique su conexión a internet.", mensaje);
                    Assert.IsTrue(codigo.Visible);
                    // The typed notes must survive the failed send.
                    Assert.AreEqual("notas", codigo.txtNotas.Text);
                }
            });
        }

        [Test]
        public void ValidarEmailPideUnaDireccionCompleta()
        {
            using (frmCodigo codigo = new frmCodigo())
            {
                // Dots and hyphens in the local part and a multi-level domain are accepted. A
                // domain with no dot, a space, or a missing @ are each rejected.
                Assert.IsTrue(codigo.ValidarEmail("ana.perez-ruiz@cliente.co.example"));
                Assert.IsFalse(codigo.ValidarEmail("ana@cliente"));
                Assert.IsFalse(codigo.ValidarEmail("ana perez@cliente.example"));
                Assert.IsFalse(codigo.ValidarEmail("cliente.example"));
            }
        }
    }
}
