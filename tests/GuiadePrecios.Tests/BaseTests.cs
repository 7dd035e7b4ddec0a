/*
 * NUnit tests that drive frmBase on an STA thread. Each test opens a fresh form and disposes it
 * afterwards. Most assertions go through the status-strip items or through Ayuda's interception of
 * modal message boxes. Setting Mensajes to "ESTADO" switches messages from dialogs to the status
 * bar, and the tests rely on that switch. They cover messages and their timeout, number formatting
 * and rounding, business-day arithmetic, validation, control clearing, button images, call-context
 * storage, image loading and language tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Norrelin.GuiadePrecios.Tests
{
    /// <summary>
    /// Windows Forms controls and modal dialogs need a single-threaded apartment, so every test
    /// runs on an STA thread.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class BaseTests
    {
        frmBase forma;

        [SetUp]
        public void Abrir()
        {
            // Invariant culture fixes the expected strings: comma for grouping and dot for
            // decimals, as in "1,234.57".
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            forma = new frmBase();
            // The form must be shown so its status-strip items report Visible as true once they
            // are turned on.
            forma.Show();
        }

        [TearDown]
        public void Cerrar()
        {
            forma.Dispose();
        }

        ToolStripItem Estado(string nombre)
        {
            // Looks a status item up by name; an unknown name gives null, and the assertion then
            // throws.
            return forma.statusStripBase.Items[nombre];
        }

        [Test]
        public void LosMensajesVanAUnCuadroOALaBarraDeEstado()
        {
            // In the default mode, each call pops a modal box. Ayuda.Mensajes answers it and
            // returns its text, and the confirmation returns true for Yes and false for No.
            CollectionAssert.AreEqual(new[] { "Aviso" }, Ayuda.Mensajes(() => forma.MostrarMensajeExc("Aviso", "Título")));
            Assert.IsTrue(Ayuda.Mensajes(() => Assert.IsTrue(forma.MostrarConfirmacionEliminar("¿Eliminar?", "Título")), DialogResult.Yes).Count == 1);
            Ayuda.Mensajes(() => Assert.IsFalse(forma.MostrarConfirmacionEliminar("¿Eliminar?", "Título")), DialogResult.No);

            forma.Mensajes = "ESTADO";
            // The exception overload in status mode puts the friendly text in EstadoAlerta. It
            // also logs the exception message to the event log, prefixed with " *** ERROR: ".
            forma.MostrarMensajeExc(new Exception("sin conexión"), "Error de conexión", "Título");
            Assert.IsTrue(Estado("EstadoAlerta").Visible);
            Assert.AreEqual("Error de conexión", Estado("EstadoAlerta").Text);
            StringAssert.StartsWith(" *** ERROR: sin conexión", Ayuda.UltimoEvento());
            // A Hand icon shows EstadoError and hides EstadoAlerta, so only one state item is
            // expected visible at a time.
            forma.MostrarMensaje("Falló", "Título", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Assert.IsTrue(Estado("EstadoError").Visible);
            Assert.IsFalse(Estado("EstadoAlerta").Visible);
            forma.MostrarMensajeInf("Listo", "Título");
            Assert.AreEqual("Listo", Estado("EstadoInformacion").Text);
            // With MensajesInformacion set to "APLICADO", informational messages go to
            // EstadoCorrecto instead of EstadoInformacion.
            forma.MensajesInformacion = "APLICADO";
            forma.MostrarMensajeInf("Guardado", "Título");
            Assert.IsTrue(Estado("EstadoCorrecto").Visible);
            Assert.IsFalse(Estado("EstadoInformacion").Visible);
            forma.LimpiarMensaje();
            Assert.IsFalse(Estado("EstadoCorrecto").Visible);
        }

        [Test]
        public void ElMensajeDeLaBarraSeBorraALosCincoSegundos()
        {
            forma.Mensajes = "ESTADO";
            forma.MostrarMensajeInf("Listo", "Título");
            // DoEvents pumps messages so the form's timer can tick. The item must still be visible
            // at 4.5 s and hidden by 5.5 s, bracketing a five-second clear.
            DateTime fin = DateTime.Now.AddSeconds(4.5);
            while (DateTime.Now < fin)
                Application.DoEvents();
            Assert.IsTrue(Estado("EstadoInformacion").Visible);
            fin = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < fin)
                Application.DoEvents();
            Assert.IsFalse(Estado("EstadoInformacion").Visible);
        }

        [Test]
        public void FormateaYRedondeaNumeros()
        {
            // Expected values: two decimals by default. A text value with a digits argument of 1
            // rounds to one decimal but still prints two, so "1234.5671" becomes "1,234.60".
            // FormatearNumeroTexto with no digits prints none, so 1234.6 becomes "1,235". Empty
            // text or DBNull gives "" or "0" depending on the overload.
            Assert.AreEqual("1,234.57", forma.FormatearNumero(1234.567m));
            Assert.AreEqual("", forma.FormatearNumero(""));
            Assert.AreEqual("1,234.60", forma.FormatearNumero("1234.5671", 1));
            Assert.AreEqual("0", forma.FormatearNumero("", 3));
            Assert.AreEqual("1,234.60", forma.FormatearNumeroTexto(1234.56m, 1));
            Assert.AreEqual("", forma.FormatearNumeroTexto("", 1));
            Assert.AreEqual("1,235", forma.FormatearNumeroTexto(1234.6m));
            Assert.AreEqual("0", forma.FormatearNumero(DBNull.Value, 2));
            Assert.AreEqual("", forma.FormatearNumeroTexto(DBNull.Value, 1));
            Assert.AreEqual("", forma.FormatearNumeroTexto(DBNull.Value));
            // The expected results are 12 to 10, 16.8 to 15 and 18 to 20.
            Assert.AreEqual(10m, forma.Redondear_0_5(12));
            Assert.AreEqual(15m, forma.Redondear_0_5(16.8m));
            Assert.AreEqual(20m, forma.Redondear_0_5(18));
            Assert.IsTrue(forma.IsNumeric("12.5"));
            Assert.IsFalse(forma.IsNumeric("doce"));
        }

        [Test]
        public void CuentaYSumaDiasHabiles()
        {
            // The first date is a Thursday; the others are offsets from it.
            DateTime jueves = new DateTime(2026, 12, 10), viernes = jueves.AddDays(1), sabado = jueves.AddDays(2), lunes = jueves.AddDays(4);
            // The expected counts fit a count of weekdays after the start up to and including the
            // end. Thursday to Saturday counts Friday, giving 1; Thursday to Monday counts Friday
            // and Monday, giving 2; one week from a Monday gives 5.
            Assert.AreEqual(1, forma.CalcularDiasHabiles(jueves, sabado));
            Assert.AreEqual(0, forma.CalcularDiasHabiles(viernes, sabado));
            Assert.AreEqual(2, forma.CalcularDiasHabiles(jueves, lunes));
            Assert.AreEqual(5, forma.CalcularDiasHabiles(lunes, lunes.AddDays(7)));
            // Adding one business day to a Friday skips the weekend and lands on Monday;
            // subtracting one from Monday returns to Friday.
            Assert.AreEqual(lunes, forma.CalcularFechaHabil(viernes, 1));
            Assert.AreEqual(viernes, forma.CalcularFechaHabil(lunes, -1));
        }

        [Test]
        public void ValidaTextosNumerosYLlavesRepetidas()
        {
            forma.Mensajes = "ESTADO";
            // In status mode, a failed validation returns false and shows its message in
            // EstadoAlerta. An empty text and a zero number both fail.
            Assert.IsFalse(forma.ValidarTexto("", "Falta el nombre", "Título"));
            Assert.AreEqual("Falta el nombre", Estado("EstadoAlerta").Text);
            Assert.IsTrue(forma.ValidarTexto("Ana", "Falta el nombre", "Título"));
            Assert.IsFalse(forma.ValidarNumero(0m, "Falta el precio", "Título"));
            Assert.AreEqual("Falta el precio", Estado("EstadoAlerta").Text);
            Assert.IsTrue(forma.ValidarNumero(5m, "Falta el precio", "Título"));
            // The first exception message is recognized as a duplicate-key error and the second is
            // not.
            Assert.IsTrue(forma.ErrorPK(new Exception("PK existe en articulos")));
            Assert.IsFalse(forma.ErrorPK(new Exception("Otro error")));
        }

        [Test]
        public void LimpiaControlesCambiaImagenesYGuardaElContexto()
        {
            Panel panel = new Panel();
            TextBox texto = new TextBox { Text = "Ana" };
            Label etiquetaT = new Label { Text = "3", Tag = "T" }, etiqueta = new Label { Text = "Nombre" };
            CheckBox marca = new CheckBox { Checked = true };
            panel.Controls.AddRange(new Control[] { texto, etiquetaT, etiqueta, marca });
            forma.Controls.Add(panel);
            // Clearing starts at the form and reaches controls nested in the panel. It empties
            // text boxes, blanks only labels tagged "T", and unchecks check boxes.
            forma.LimpiarControles(forma);
            Assert.AreEqual("", texto.Text);
            Assert.AreEqual("", etiquetaT.Text);
            Assert.AreEqual("Nombre", etiqueta.Text);
            Assert.IsFalse(marca.Checked);

            Button boton = new Button { Tag = "btnSalir" };
            // The button's Tag names the image to load; the test only checks that some image gets
            // set on enter and on leave.
            forma.Boton_MouseMove(boton);
            Assert.IsNotNull(boton.Image);
            boton.Tag = "btnSalir2";
            boton.Image = null;
            forma.Boton_MouseLeave(boton);
            Assert.IsNotNull(boton.Image);

            frmBase.GuardarenContextData("Accion", "Guardar");
            // The one-argument overload stores its value under the "Pantalla" key.
            frmBase.GuardarenContextData("frmArticulos");
            Assert.AreEqual("Guardar", CallContext.GetData("Accion"));
            Assert.AreEqual("frmArticulos", CallContext.GetData("Pantalla"));
        }

        [Test]
        public void CargarImagenLeeElArchivoElegido()
        {
            string archivo = Path.Combine(Path.GetTempPath(), "guia-imagen.png");
            // A 3×5 bitmap is written first, so the later size check proves the chosen file was
            // actually loaded.
            new Bitmap(3, 5).Save(archivo, ImageFormat.Png);
            PictureBox imagen = new PictureBox();
            Ayuda.AlAbrirse(() => Assert.AreEqual(DialogResult.OK, forma.CargarImagen(imagen)), dialogo =>
            {
                // Types the path into the dialog's empty combo box and presses its accept button,
                // as a user would.
                dialogo.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = archivo;
                ((Button)dialogo.AcceptButton).PerformClick();
            });
            Assert.AreEqual(new Size(3, 5), imagen.Image.Size);
        }

        [Test]
        public void CargaIdiomasYTextosEnVariosIdiomas()
        {
            forma.TablaIdiomas = new DataTable();
            forma.TablaIdiomas.Columns.Add("idi_codigo");
            forma.TablaIdiomas.Columns.Add("idi_nombre");
            forma.TablaIdiomas.Columns.Add("idi_imagen", typeof(byte[]));
            forma.TablaIdiomas.Rows.Add("ES", "Español", forma.convertirBytes(new Bitmap(4, 4)));
            // The second language has a null image, to check that rows without a picture are
            // accepted too.
            forma.TablaIdiomas.Rows.Add("EN", "English", null);
            forma.CargarIdiomas();
            ToolStripItemCollection items = forma.toolStripDropDownIdioma.DropDownItems;
            // Two items precede the languages in the drop-down, so the table rows appear at
            // indexes 2 and 3, tagged with their codes.
            Assert.AreEqual(4, items.Count);
            Assert.AreEqual("Español", items[2].Text);
            Assert.AreEqual("ES", items[2].Tag);
            Assert.AreEqual(new Size(4, 4), items[2].Image.Size);
            Assert.AreEqual("EN", items[3].Tag);

            DataGridView grid = new DataGridView();
            forma.Controls.Add(grid);
            // The "code:text|code:text" string becomes one grid row per language, with the text in
            // the Valor column. DevolverIdiomaGrid rebuilds the string from the edited cells.
            forma.CargarIdiomaGrid(grid, "ES:Hola|EN:Hello");
            Assert.AreEqual("Hola", grid.Rows[0].Cells["Valor"].Value);
            Assert.AreEqual("Hello", grid.Rows[1].Cells["Valor"].Value);
            grid.Rows[1].Cells["Valor"].Value = "Hi";
            Assert.AreEqual("ES:Hola|EN:Hi", forma.DevolverIdiomaGrid(grid));
            // An absent language code yields an empty string rather than an error.
            Assert.AreEqual("", frmBase.BuscarIdiomaGrid("ES:Hola|EN:Hello", "FR"));
            Assert.AreEqual("", ClaseEstatica.ObtenerIdioma("GuiadePrecios.frmBase.lblTitulo"));
        }
    }
}
