/*
 * Opens the GuiadePrecios main window over three article rows seeded by Ayuda.Articulos before
 * each test. The tests then drive its grid, search boxes, type checkboxes, search link, language
 * menu and buttons. Throughout, lblTotal must match the number of grid rows shown. Dropdown item 0
 * switches the texts to English and item 1 back to Spanish, as the asserted texts show. Windows
 * that leave the test's control are caught with Ayuda.AlAbrirse and closed inside its callback.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Norrelin.GuiadePrecios.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class VentanaPrincipalTests
    {
        [SetUp]
        public void Filas()
        {
            // Reseeding in SetUp gives every test the same three rows, each with code, two names,
            // brand, model and type, one new and two used.
            Ayuda.Articulos(
                new[] { "A1", "Faro delantero", "Headlight", "Toyota", "Corolla", "Nuevo" },
                new[] { "B2", "Espejo", "Mirror", "Nissan", "Sentra", "Usado" },
                new[] { "C3", "Faro trasero", "Tail light", "Toyota", "Hilux", "Usado" });
        }

        static GuiadePrecios Abrir()
        {
            GuiadePrecios ventana = new GuiadePrecios();
            ventana.Show();
            return ventana;
        }

        [Test]
        public void ProgramMainAbreLaVentanaConSuTituloYEncabezados()
        {
            string titulo = null;
            string[] encabezados = null;
            // The program's entry point is invoked by reflection. The callback reads the title and
            // headers from the window it opens, then closes it so the call can return.
            Ayuda.AlAbrirse(() => typeof(GuiadePrecios).Assembly.EntryPoint.Invoke(null, null), f =>
            {
                GuiadePrecios ventana = (GuiadePrecios)f;
                titulo = ventana.Text;
                encabezados = ventana.dgvArticulos.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                ventana.Close();
            });
            Assert.AreEqual(":::. Guía de Precios Norrelin .:::", titulo);
            // There are twelve headers in this order. Columns 1 and 2 are the two name columns
            // that the language choice shows or hides.
            CollectionAssert.AreEqual(new[] { "Código", "Nombre", "Name", "IV", "Precio", "Categoria", "Marca", "Modelo", "Año", "Tipo", "Lado", "Notas" }, encabezados);
        }

        [Test]
        public void ListaLosArticulosConSuTotal()
        {
            using (GuiadePrecios ventana = Abrir())
            {
                // Rows appear in the order they were seeded.
                CollectionAssert.AreEqual(new[] { "A1", "B2", "C3" }, ventana.dgvArticulos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.AreEqual("Espejo", ventana.dgvArticulos.Rows[1].Cells[1].Value);
                Assert.AreEqual("3", Ayuda.Control<Label>(ventana, "lblTotal").Text);
            }
        }

        [Test]
        public void CadaCampoDeBusquedaAcortaLaLista()
        {
            using (GuiadePrecios ventana = Abrir())
            {
                Label total = Ayuda.Control<Label>(ventana, "lblTotal");
                // buscar types into one box and checks that the label and the grid count both
                // equal the expected value. It then clears the box, so the next search starts from
                // the full list.
                Action<string, string, string> buscar = (campo, texto, esperado) =>
                {
                    TextBox caja = Ayuda.Control<TextBox>(ventana, campo);
                    caja.Text = texto;
                    Assert.AreEqual(esperado, total.Text, campo + " " + texto);
                    Assert.AreEqual(int.Parse(esperado), ventana.dgvArticulos.Rows.Count);
                    caja.Text = "";
                };
                // "B" matches only B2, and lowercase "faro" matches both Spanish names. "mirror"
                // matches an English name, so name search covers both name columns. "Hil" shows
                // that partial model text matches.
                buscar("txtCodigo", "B", "1");
                buscar("txtNombre", "faro", "2");
                buscar("txtNombre", "mirror", "1");
                buscar("txtMarca", "Toyota", "2");
                buscar("txtModelo", "Hil", "1");
                // Unchecking Nuevos removes the one new row, leaving 2. Unchecking Usados as well
                // leaves 0.
                ventana.chkNuevos.Checked = false;
                Assert.AreEqual("2", total.Text);
                ventana.chkUsados.Checked = false;
                Assert.AreEqual("0", total.Text);
            }
        }

        [Test]
        public void ElEnlaceMuestraYOcultaLosCampos()
        {
            using (GuiadePrecios ventana = Abrir())
            {
                Panel campos = Ayuda.Control<Panel>(ventana, "pnlBuscar");
                LinkLabel enlace = ventana.llblBuscarArticulos;
                Assert.AreEqual("Buscar", enlace.Text);
                // The first click shows the panel and relabels the link to hide it, and the second
                // click reverses both.
                Ayuda.Clic(enlace);
                Assert.IsTrue(campos.Visible);
                Assert.AreEqual("Ocultar", enlace.Text);
                Ayuda.Clic(enlace);
                Assert.IsFalse(campos.Visible);
                Assert.AreEqual("Buscar", enlace.Text);
                // After English is chosen, the link toggles between the English labels instead.
                ventana.toolStripDropDownIdioma.DropDownItems[0].PerformClick();
                Ayuda.Clic(enlace);
                Assert.AreEqual("Hide", enlace.Text);
                Ayuda.Clic(enlace);
                Assert.AreEqual("Search", enlace.Text);
            }
        }

        [Test]
        public void SinServidorAvisaYAnotaElError()
        {
            // With the server stopped, showing the window raises one message and keeps the window
            // visible. It also adds an event log entry that starts with the error prefix.
            Ayuda.Detenido("mariadb", () =>
            {
                using (GuiadePrecios ventana = new GuiadePrecios())
                {
                    CollectionAssert.AreEqual(new[] { "Problemas consultando la lista de precios, verifique su conexión a internet." }, Ayuda.Mensajes(ventana.Show));
                    Assert.IsTrue(ventana.Visible);
                    StringAssert.StartsWith(" *** ERROR: ", Ayuda.UltimoEvento());
                }
            });
        }

        [Test]
        public void ElIdiomaCambiaLosTextosEnAmbosSentidos()
        {
            using (GuiadePrecios ventana = Abrir())
            {
                // Each option is chosen twice, so the texts and column visibility must stay
                // correct when the same language is picked again.
                Action<int, string[]> elegirDosVeces = (opcion, textos) =>
                {
                    for (int vez = 0; vez < 2; vez++)
                    {
                        ventana.toolStripDropDownIdioma.DropDownItems[opcion].PerformClick();
                        CollectionAssert.AreEqual(textos, new[] { ventana.Text, ventana.lblTitulo.Text, ventana.btnSalir.Text,
                            ventana.llblBuscarArticulos.Text, ventana.toolStripDropDownIdioma.Text, ventana.dgvArticulos.Columns[4].HeaderText });
                        // Spanish shows only column 1 and English only column 2.
                        Assert.AreEqual(opcion == 1, ventana.dgvArticulos.Columns[1].Visible);
                        Assert.AreEqual(opcion == 0, ventana.dgvArticulos.Columns[2].Visible);
                    }
                };
                elegirDosVeces(0, new[] { ":::. Prices Guide Norrelin .:::", "Prices List", "Exit", "Search", "Language", "Price" });
                // Opening the search fields before switching back means the expected Spanish link
                // text is "Ocultar", so the link's text must follow its current state in the new
                // language.
                Ayuda.Clic(ventana.llblBuscarArticulos);
                elegirDosVeces(1, new[] { ":::. Guía de Precios Norrelin .:::", "Lista de Precios", "Salir", "Ocultar", "Idioma", "Precio" });
            }
        }

        [Test]
        public void SalirCierraLaVentanaYNombreDeEquipoAbreElCodigo()
        {
            using (GuiadePrecios ventana = Abrir())
            {
                string codigo = null;
                Ayuda.AlAbrirse(ventana.btnNombre.PerformClick, f =>
                {
                    codigo = ((frmCodigo)f).txtCodigo.Text;
                    f.Close();
                });
                // The code form opened by btnNombre must carry the machine name as the equipment
                // code.
                Assert.AreEqual(Environment.MachineName, codigo);
                ventana.btnSalir.PerformClick();
                Assert.IsTrue(ventana.IsDisposed);
            }
        }
    }
}
