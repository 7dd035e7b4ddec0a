/*
 * Exercises the custom button classes and the ClaseEstatica helpers. The button tests raise
 * protected mouse events by reflection and check that clicking stores the control's Tag in the
 * CallContext slot "Accion". The helper tests cover key extraction, language lookup, context
 * storage and writing and clearing an event log.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Norrelin.GuiadePrecios.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class ControlesTests
    {
        [Test]
        public void ClaseButtonCambiaSuImagenYGuardaSuAccion()
        {
            using (Form forma = new Form())
            {
                ClaseButton boton = new ClaseButton { ImagenMouseEnter = "btnSalir1", ImagenMouseLeave = "btnSalir2", Tag = "Salir" };
                forma.Controls.Add(boton);
                forma.Show();
                // OnMouseEnter and OnMouseLeave are protected on Control, so reflection calls them
                // directly instead of moving a real pointer.
                MethodInfo entrar = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo salir = typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance);
                entrar.Invoke(boton, new object[] { EventArgs.Empty });
                Assert.IsNotNull(boton.Image);
                // Clearing Image between the two calls proves that the leave handler assigns an
                // image itself rather than leaving the one set on enter.
                boton.Image = null;
                salir.Invoke(boton, new object[] { EventArgs.Empty });
                Assert.IsNotNull(boton.Image);
                boton.PerformClick();
                Assert.AreEqual("Salir", CallContext.GetData("Accion"));

                // The tool strip button is created from its full type name in the assembly that
                // holds ClaseButton. It is used only through the base ToolStripButton.
                ToolStripButton herramienta = (ToolStripButton)Activator.CreateInstance(typeof(ClaseButton).Assembly.GetType("Norrelin.GuiadePrecios.ClaseToolStripButton"));
                herramienta.Tag = "Nuevo";
                herramienta.PerformClick();
                Assert.AreEqual("Nuevo", CallContext.GetData("Accion"));
            }
        }

        [Test]
        public void ClaseEstaticaSacaLlavesEIdiomasYGuardaElContexto()
        {
            // Llave returns the trimmed text before the separator, so "12 - Faro" with "-" gives
            // "12". Blank input gives an empty string.
            Assert.AreEqual("12", ClaseEstatica.Llave("12 - Faro", "-"));
            Assert.AreEqual("", ClaseEstatica.Llave("  ", "-"));
            // Idioma is static state shared by all tests, so the finally block resets it to null.
            ClaseEstatica.Idioma = "EN";
            try
            {
                // With Idioma "EN", BuscarIdioma picks the part tagged EN from a "ES:…|EN:…"
                // string. Untagged text comes back unchanged.
                Assert.AreEqual("Hello", ClaseEstatica.BuscarIdioma("ES:Hola|EN:Hello"));
                Assert.AreEqual("Hola", ClaseEstatica.BuscarIdioma("Hola"));
            }
            finally
            {
                ClaseEstatica.Idioma = null;
            }
            ClaseEstatica.GuardarenContextData("Accion", "Borrar");
            // The one-argument overload stores its value under the "Pantalla" key.
            ClaseEstatica.GuardarenContextData("frmCodigo");
            Assert.AreEqual("Borrar", CallContext.GetData("Accion"));
            Assert.AreEqual("frmCodigo", CallContext.GetData("Pantalla"));
        }

        [Test]
        public void ClaseEstaticaEscribeYLimpiaElRegistroDeEventos()
        {
            // Ayuda.UltimoEvento is expected to return the message of the newest entry just
            // written to the named log.
            ClaseEstatica.EscribirEvento("Prueba de evento", EventLogEntryType.Warning, "Norrelin");
            Assert.AreEqual("Prueba de evento", Ayuda.UltimoEvento());
            ClaseEstatica.LimpiarEventos("Norrelin");
            // After LimpiarEventos, the same log must hold no entries.
            Assert.AreEqual(0, new EventLog("Norrelin").Entries.Count);
        }
    }
}
