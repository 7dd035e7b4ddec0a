/*
 * Provides a base Windows Forms window that holds session properties (user, company, connection,
 * language tables) and shared helpers for screens built on it. Language switching runs through
 * CargarIdioma: PonerIdioma sets the thread cultures, then CambiarIdioma walks the control tree
 * and fetches translated texts from ClaseEstatica, using keys built from the system name, form
 * name and control name. User messages go through MostrarMensaje, which shows either a message box
 * or one of four status-strip labels that timerMensaje hides after 5000 ms. The two designer-wired
 * language menu items instead write fixed Spanish or English texts onto the GuiadePrecios form
 * held in _formGuiaPrecios. The remaining helpers handle number formatting and rounding, weekday
 * counting, editing multilingual values in a grid, and clearing input controls.
 */
using System;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using System.Threading;
using Norrelin.GuiadePrecios.Properties;

namespace Norrelin.GuiadePrecios
{
    public partial class frmBase : Form
    {
        /// <summary>
        /// Display name of the active language. Load and the designer-wired menu handlers set it to
        /// "Español" or "Ingles". It is not the culture code passed to CargarIdioma.
        /// </summary>
        public string Idioma { get; set; }
        public string NombreSistema { get; set; }
        public string CodigoSistema { get; set; }
        public string NombreSistemaEspanol { get; set; }
        public string NombreSistemaIngles { get; set; }
        public string NombreUsuario { get; set; }
        public string CodigoUsuario { get; set; }
        public string NombreEmpresa { get; set; }
        public string CadenaConexion { get; set; }
        public string Proveedor { get; set; }
        public string RutaLogo { get; set; }
        public string RutaEncabezado { get; set; }
        public DataTable Idiomas { get; set; }
        public string RutaDestino { get; set; }
        public ToolStripMenuItem _ventanas;
        public System.Collections.ArrayList _formularios;
        public string NombreTitulo { get; set; }
        public DataTable Parametros { get; set; }
        public ToolStripMenuItem Ventanas
        {
            get { return _ventanas; }
            set { _ventanas = value; }
        }
        public System.Collections.ArrayList Formularios
        {
            get { return _formularios; }
            set { _formularios = value; }
        }
        /// <summary>
        /// Selects where MostrarMensaje sends text. Null, or any value other than "ESTADO" in any
        /// letter case, means a modal message box; "ESTADO" means the status-strip labels.
        /// </summary>
        public string Mensajes { get; set; }
        /// <summary>
        /// Read only for Asterisk messages in status mode. "APLICADO" in any case routes them to
        /// EstadoCorrecto; any other value, including null or blank, routes them to
        /// EstadoInformacion.
        /// </summary>
        public string MensajesInformacion { get; set; }
        /// <summary>
        /// When set, frmBase_ClientSizeChanged casts this to frmBase to reach its public
        /// statusStripBase. A failed cast is swallowed.
        /// </summary>
        public System.Windows.Forms.Form MDI { get; set; }
        public string NombreOpcionMenu { get; set; }
        public string CodigoOpcionMenu { get; set; }
        /// <summary>
        /// Each row needs idi_nombre and idi_codigo columns, plus an optional idi_imagen column
        /// holding BinaryFormatter bytes. When this is null, CargarIdiomas, CargarIdiomaGrid and
        /// DevolverIdiomaGrid do nothing or return an empty string.
        /// </summary>
        public DataTable TablaIdiomas { get; set; }
        /// <summary>
        /// The designer-wired language menu handlers dereference this with no check, so it must be
        /// assigned before either menu item is clicked.
        /// </summary>
        public GuiadePrecios _formGuiaPrecios;
        public frmErrores _err;

        public frmBase()
        {
            // Must run first so the status labels, timer and language dropdown exist before any
            // helper touches them. The string properties are then set to empty so later
            // concatenations never see null; NombreOpcionMenu is not among them.
            InitializeComponent();
            NombreSistema = "";
            CodigoSistema = "";
            NombreSistemaEspanol = "";
            NombreSistemaIngles = "";
            NombreUsuario = "";
            CodigoUsuario = "";
            NombreEmpresa = "";
            NombreTitulo = "";
        }

        /// <summary>
        /// Applies the culture last stored in ClaseEstatica.Idioma, then appends one dropdown item
        /// per TablaIdiomas row. Idioma becomes "Español" whichever culture was loaded.
        /// </summary>
        private void frmBase_Load(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CargarIdioma(ClaseEstatica.Idioma);
            CargarIdiomas();
            Idioma = "Español";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Serializes any serializable object with BinaryFormatter into a byte array, the
        /// counterpart of Deserializar. A null input gives null instead of an exception.
        /// </summary>
        public byte[] convertirBytes(object objeto)
        {
            if (objeto == null)
                return null;

            var ms = new MemoryStream();
            var bin = new BinaryFormatter();
            bin.Serialize(ms, objeto);
            // Serialize leaves the stream position at its end, so it is rewound to read back every
            // byte written.
            ms.Position = 0;
            var imagebytes = new BinaryReader(ms).ReadBytes((int)ms.Length);
            return imagebytes;
        }
        /// <summary>
        /// Convierte un array de bytes guardado en una base de datos a un objeto
        /// </summary>
        /// <param name="valor">array de bytes</param>
        /// <returns>objeto</returns>
        public object Deserializar(object valor)
        {
            // Throws InvalidCastException when valor is not a byte array, for example DBNull.
            // CargarIdiomas calls this only for rows whose idi_imagen text is non-empty.
            var ms = new MemoryStream((byte[])valor);
            var bin = new BinaryFormatter();
            return bin.Deserialize(ms);
        }

        private void inglesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CargarIdioma("en-US");
            NombreSistema = NombreSistemaIngles;
        }

        /// <summary>
        /// The clicked item's Tag holds the idi_codigo string that CargarIdiomas stored, and it is
        /// used directly as the culture name. A null Tag throws here, before CargarIdioma's catch
        /// can help.
        /// </summary>
        public virtual void CargarIdiomas_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            CargarIdioma(menu.Tag.ToString());
        }

        /// <summary>
        /// Items are appended after the two designer items, so calling this twice duplicates every
        /// language entry.
        /// </summary>
        public void CargarIdiomas()
        {
            if (TablaIdiomas == null)
                return;
            foreach (DataRow registro in TablaIdiomas.Rows)
            {

                toolStripDropDownIdioma.DropDownItems.Add(registro["idi_nombre"].ToString());
                // A DataRow gives DBNull rather than null for a missing value, and DBNull's text
                // is empty, so the string comparison is the test that skips rows without an image.
                if ((registro["idi_imagen"] != null) && (registro["idi_imagen"].ToString() != ""))
                {
                    toolStripDropDownIdioma.DropDownItems[toolStripDropDownIdioma.DropDownItems.Count - 1].Image = (Image)Deserializar(registro["idi_imagen"]);
                }
                // The item just added is always the last one, so Count - 1 addresses it for the
                // image, handler, tag and scaling settings.
                toolStripDropDownIdioma.DropDownItems[toolStripDropDownIdioma.DropDownItems.Count - 1].Click += CargarIdiomas_Click;
                toolStripDropDownIdioma.DropDownItems[toolStripDropDownIdioma.DropDownItems.Count - 1].Tag = registro["idi_codigo"].ToString();
                toolStripDropDownIdioma.DropDownItems[toolStripDropDownIdioma.DropDownItems.Count - 1].ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        /// <summary>
        /// Builds the stored multilingual string from the grid that CargarIdiomaGrid filled. Rows
        /// with empty Valor are skipped and the trailing separator is removed. Example: rows es-CR
        /// "Precio", en-US "Price" and a blank third row give "es-CR:Precio|en-US:Price".
        /// </summary>
        public string DevolverIdiomaGrid(DataGridView dgvGrid)
        {
            if (TablaIdiomas == null)
                return "";
            string valor = string.Empty;
            for (int idioma = 0; idioma < dgvGrid.Rows.Count; idioma++)
            {
                DataGridViewRow filaIdiomas = dgvGrid.Rows[idioma];
                if (filaIdiomas.Cells["Valor"].Value.ToString() != "")
                {
                    valor = valor + filaIdiomas.Cells["CodigoIdioma"].Value.ToString() + ":" + filaIdiomas.Cells["Valor"].Value.ToString() + '|';
                }
            }
            if (valor != "")
                return valor.Substring(0, valor.Length - 1);
            else
                return "";
        }

        /// <summary>
        /// Rebuilds the grid with one row per TablaIdiomas row. Each Valor cell is filled with that
        /// language's part of valorIdioma, extracted through BuscarIdiomaGrid.
        /// </summary>
        public void CargarIdiomaGrid(DataGridView dgvGrid, string valorIdioma)
        {
            if (TablaIdiomas == null)
                return;
            dgvGrid.Columns.Clear();
            dgvGrid.Columns.Add("Idioma", "Idioma");
            dgvGrid.Columns.Add("CodigoIdioma", "CodigoIdioma");
            dgvGrid.Columns.Add("Valor", "Valor");
            dgvGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvGrid.Columns["CodigoIdioma"].Visible = false;
            dgvGrid.Columns["Idioma"].ReadOnly = true;
            // Turning off the new-row placeholder keeps exactly one row per language.
            // DevolverIdiomaGrid then never meets a placeholder row whose null Valor would throw
            // on ToString.
            dgvGrid.AllowUserToAddRows = false;
            dgvGrid.AllowUserToDeleteRows = false;
            for (int idioma = 0; idioma < TablaIdiomas.Rows.Count; idioma++)
            {
                DataRow registro = TablaIdiomas.Rows[idioma];
                dgvGrid.Rows.Add();
                dgvGrid.Rows[idioma].Cells[0].Value = registro["idi_nombre"].ToString();
                dgvGrid.Rows[idioma].Cells[1].Value = registro["idi_codigo"].ToString();
                dgvGrid.Rows[idioma].Cells[2].Value = BuscarIdiomaGrid(valorIdioma, registro["idi_codigo"].ToString());
            }
        }

        /// <summary>
        /// Finds the text for one language code in a "code:text|code:text" string. The code match
        /// ignores case, but the result keeps the original case. An unknown code gives an empty
        /// string, and a null valor throws.
        /// </summary>
        public static string BuscarIdiomaGrid(string valor, string idioma)
        {
            // Prefixing a pipe lets the first entry match the same "|code:" pattern as later
            // entries. It also shifts every index by exactly one against valor.
            string textoBuscado = "|" + valor.ToLower();
            int posCodigoIdioma = textoBuscado.IndexOf("|" + idioma.ToLower() + ":");
            if (posCodigoIdioma != -1)
            {
                // Trace for valor "es-CR:Precio|en-US:Price" with idioma "en-US": the match is at
                // 13, the start is 13 + 1 + 5 = 19, and the remainder "Price" has no pipe, so
                // "Price" is returned.
                textoBuscado = valor.Substring(posCodigoIdioma + 1 + idioma.Length);
                int posSeparadorIdiomaSistema = textoBuscado.IndexOf("|");
                if (posSeparadorIdiomaSistema != -1)
                    return textoBuscado.Substring(0, posSeparadorIdiomaSistema);
                else
                    return textoBuscado;
            }
            else
                return "";
        }

        /// <summary>
        /// Any exception from culture creation or text lookup is swallowed. No message is shown,
        /// and the form keeps the texts it had before the failure.
        /// </summary>
        public void CargarIdioma(string idioma)
        {
            try
            {
                PonerIdioma(idioma);
                CambiarIdioma(this);
            }
            catch { }
        }

        private void espanolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CargarIdioma("es-CR");
            NombreSistema = NombreSistemaEspanol;
        }

        /// <summary>
        /// Replaces both the formatting and UI cultures, then forces 24-hour times and comma
        /// decimal, dot grouping and two digits for numbers, currency and percent, whatever the
        /// culture. Under "en-US", 1234.5 formatted with {0:n} therefore gives "1.234,50".
        /// </summary>
        private void PonerIdioma(string idioma)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(idioma, true);
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern = "H:mm";
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern = "H:mm:ss";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalDigits = 2;
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator = ",";
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyGroupSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits = 2;
            Thread.CurrentThread.CurrentCulture.NumberFormat.PercentDecimalSeparator = ",";
            Thread.CurrentThread.CurrentCulture.NumberFormat.PercentGroupSeparator = ".";
            Thread.CurrentThread.CurrentCulture.NumberFormat.PercentDecimalDigits = 2;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(idioma, true);
            Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortTimePattern = "H:mm";
            Thread.CurrentThread.CurrentUICulture.DateTimeFormat.LongTimePattern = "H:mm:ss";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.NumberDecimalSeparator = ",";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.NumberGroupSeparator = ".";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.NumberDecimalDigits = 2;
            Thread.CurrentThread.CurrentUICulture.NumberFormat.CurrencyDecimalSeparator = ",";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.CurrencyGroupSeparator = ".";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.CurrencyDecimalDigits = 2;
            Thread.CurrentThread.CurrentUICulture.NumberFormat.PercentDecimalSeparator = ",";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.PercentGroupSeparator = ".";
            Thread.CurrentThread.CurrentUICulture.NumberFormat.PercentDecimalDigits = 2;
            // Storing the code here lets the next form's Load apply the same culture.
            ClaseEstatica.Idioma = idioma;
            // Form.ToString returns the type's full name followed by ", Text: ". For
            // "Norrelin.GuiadePrecios.frmBase, Text: frmBase", CargarSistema yields
            // "GuiadePrecios", and the title key becomes "GuiadePrecios.frmBase.frmBase".
            this.Text = ClaseEstatica.ObtenerIdioma(CargarSistema(this.ToString()) + "." + this.Name + "." + this.Name);
        }

        /// <summary>
        /// Walks every child depth-first and translates only controls whose exact runtime type name
        /// is in the list. Derived control types not named there are skipped, but their children
        /// are still visited. Keys combine the system, this form's Name and the control's Name, and
        /// the current text is passed as the second argument.
        /// </summary>
        public virtual void CambiarIdioma(Control control)
        {
            foreach (Control ctl in control.Controls)
            {
                // TopLevelControl is the containing form, and its ToString contains the comma that
                // CargarSistema needs.
                string _nombreSistema = CargarSistema(ctl.TopLevelControl.ToString());
                string tipoControl = ctl.GetType().ToString();
                switch (tipoControl)
                {
                    case "System.Windows.Forms.Label":
                    case "System.Windows.Forms.Button":
                    case "System.Windows.Forms.CheckBox":
                    case "System.Windows.Forms.RadioButton":
                    case "System.Windows.Forms.GroupBox":
                    case "System.Windows.Forms.LinkLabel":
                    case "System.Windows.Forms.ContextMenuStrip":
                    case "Zenmerix.ArsenBase.UI.ClaseButton":
                    case "System.Windows.Forms.TabPage":
                        ctl.Text = ClaseEstatica.ObtenerIdioma(_nombreSistema + "." + this.Name + "." + ctl.Name, ctl.Text);
                        break;
                    case "DevComponents.DotNetBar.Controls.GroupPanel":
                    case "DevComponents.DotNetBar.ButtonItem":
                        ctl.Text = ClaseEstatica.ObtenerIdioma(_nombreSistema + "." + this.Name + "." + ctl.Name, ctl.Text);
                        break;
                    case "System.Windows.Forms.DataGridView":
                        // Column headers get one more key segment, the column Name, so each header
                        // is looked up separately.
                        foreach (DataGridViewColumn col in ((DataGridView)ctl).Columns)
                        {
                            col.HeaderText = ClaseEstatica.ObtenerIdioma(_nombreSistema + "." + this.Name + "." + ctl.Name + "." + col.Name, col.HeaderText);
                        }
                        break;
                }
                CambiarIdioma(ctl);
            }
            // Applies only when this form is named "MDI". It needs a non-null Tag and a MenuStrip
            // child named "menuPrincipal". Menu texts are looked up by item Name through
            // BuscarIdioma, not by the dotted keys.
            if (this.Name == "MDI")
            {
                //------ cambia el texto del form
                this.Text = ClaseEstatica.BuscarIdioma(this.Tag.ToString());
                MenuStrip menu = (MenuStrip)this.Controls["menuPrincipal"];
                for (int primero = 0; primero < menu.Items.Count; primero++)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)menu.Items[primero];
                    item.Text = ClaseEstatica.BuscarIdioma(item.Name);
                    CargarHijos(item);
                }
            }

        }


        /// <summary>
        /// Devuelve el nombre del sistema cortando el string ARSENBASE.VentanasOperacion.frmVentanas,ZENMERIX.Base = 0.0.0.0,...
        /// </summary>
        public string CargarSistema(string sistema)
        {
            // Returns the second dotted segment of the text before the first comma, or the first
            // segment when there are exactly two. Examples: "A.B.C, x" gives "B", "A.B, x" gives
            // "A", and "A, x" gives "". A non-empty string with no comma throws in Substring.
            if (sistema == "")
            {
                return "";
            }
            else
            {
                int posicionComa = sistema.IndexOf(",");
                sistema = sistema.Substring(0, posicionComa);
                posicionComa = sistema.IndexOf(".");
                if (posicionComa == -1)
                {
                    return "";
                }
                string _nombreSistema = sistema.Substring(posicionComa + 1);
                int posicionPunto = _nombreSistema.IndexOf(".");
                if (posicionPunto == -1)
                {
                    return (sistema.Substring(0, posicionComa));
                }
                else
                {
                    _nombreSistema = _nombreSistema.Substring(0, posicionPunto);
                    return _nombreSistema;
                }
            }
        }

        /// <summary>
        /// Relabels each submenu by its Name and recurses into it. Separators are skipped because
        /// they cannot be cast to ToolStripMenuItem.
        /// </summary>
        private void CargarHijos(ToolStripMenuItem item)
        {
            for (int dropdown = 0; dropdown < item.DropDown.Items.Count; dropdown++)
            {
                if (item.DropDown.Items[dropdown].GetType().FullName != "System.Windows.Forms.ToolStripSeparator")
                {
                    var submenu = (ToolStripMenuItem)item.DropDown.Items[dropdown];
                    submenu.Text = ClaseEstatica.BuscarIdioma(submenu.Name);
                    CargarHijos(submenu);
                }
            }
        }

        /// <summary>
        /// Uses the Exclamation icon, so in status mode the text appears in EstadoAlerta.
        /// </summary>
        public void MostrarMensajeExc(string mensaje, string titulo)
        {
            MostrarMensaje(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public void MostrarMensajeExc(Exception error, string mensaje, string titulo)
        {
            try
            {
                // Writes the message, target site, source, inner exception and stack trace to the
                // event log under "Norrelin". A logging failure is swallowed so the user message
                // is still shown.
                ClaseEstatica.EscribirEvento(" *** ERROR: " + error.Message + "\n" +
                " *** TARGETSITE : " + error.TargetSite + "\n" +
                " *** SOURCE : " + error.Source + "\n" +
                " *** INNEREXCEPTION : " + error.InnerException + "\n" +
                " *** STACKTRACE : " + error.StackTrace, EventLogEntryType.Error, "Norrelin");
            }
            catch { }
            MostrarMensaje(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Uses the Asterisk icon, so in status mode MensajesInformacion picks between the
        /// information and success labels.
        /// </summary>
        public void MostrarMensajeInf(string mensaje, string titulo)
        {
            MostrarMensaje(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// In status mode the result is always OK with no user input, except for Question icons,
        /// which still get a modal box so Yes/No answers are real. Icons not matched, such as None,
        /// just hide all labels and start the timer.
        /// </summary>
        public DialogResult MostrarMensaje(string mensaje, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            if (Mensajes == null)
            {
                return MessageBox.Show(mensaje, titulo, botones, icono);
            }
            else
            {
                if (Mensajes.ToUpper() == "ESTADO")
                {
                    // All four labels are hidden first so that at most one message shows at a
                    // time.
                    EstadoError.Visible = false;
                    EstadoAlerta.Visible = false;
                    EstadoCorrecto.Visible = false;
                    EstadoInformacion.Visible = false;
                    switch (icono)
                    {
                        case MessageBoxIcon.Hand:
                            EstadoError.Visible = true;
                            EstadoError.Text = mensaje;
                            break;
                        case MessageBoxIcon.Exclamation:
                            EstadoAlerta.Visible = true;
                            EstadoAlerta.Text = mensaje;
                            break;
                        case MessageBoxIcon.Asterisk:
                            if (MensajesInformacion == null || MensajesInformacion.Trim().Length == 0)
                            {
                                EstadoInformacion.Visible = true;
                                EstadoInformacion.Text = mensaje;
                            }
                            else if (MensajesInformacion.ToUpper() == "APLICADO")
                            {
                                EstadoCorrecto.Visible = true;
                                EstadoCorrecto.Text = mensaje;
                            }
                            else
                            {
                                EstadoInformacion.Visible = true;
                                EstadoInformacion.Text = mensaje;
                            }
                            break;
                        case MessageBoxIcon.Question:
                            return MessageBox.Show(mensaje, titulo, botones, icono);
                    }
                    // timerMensaje_Tick hides the label when the 5000 ms interval set in
                    // InitializeComponent elapses.
                    timerMensaje.Start();
                    return DialogResult.OK;
                }
                else
                {
                    return MessageBox.Show(mensaje, titulo, botones, icono);
                }
            }
        }

        private void timerMensaje_Tick(object sender, EventArgs e)
        {
            // Stopping after the clear makes the timer fire once per started message.
            LimpiarMensaje();
            timerMensaje.Stop();
        }

        public void LimpiarMensaje()
        {
            //barra de estado de mensajes
            EstadoError.Visible = false;
            EstadoAlerta.Visible = false;
            EstadoCorrecto.Visible = false;
            EstadoInformacion.Visible = false;
        }


        /// <summary>
        /// Carga el evento Mouse Out para los
        /// botones manteniendo su imagen en forma normal
        /// </summary>
        /// <param name="sender">Objeto a modificar</param>
        public void Boton_MouseLeave(object sender)
        {
            // Tag holds the resource name of the button's normal image, and Boton_MouseMove loads
            // the same name with "1" appended. ResourceManager.GetObject returns null for an
            // unknown name, which clears the image. A null Tag throws.
            Button Boton = (Button)sender;
            if (Boton.Tag.ToString() != "")
            {
                Boton.Image = (Image)Properties.Resources.ResourceManager.GetObject(Boton.Tag.ToString());
            }
        }

        /// <summary>
        /// Carga el evento Mouse Over para los
        /// botones, cambiando la imagen a una notificadora
        /// </summary>
        /// <param name="sender">Objeto a modificar</param>
        public void Boton_MouseMove(object sender)
        {
            Button Boton = (Button)sender;
            if (Boton.Tag.ToString() != "")
            {
                Boton.Image = (Image)Properties.Resources.ResourceManager.GetObject(Boton.Tag.ToString() + "1");
            }
        }

        /// <summary>
        /// Same result as OI; both pass the code straight to ClaseEstatica.ObtenerIdioma.
        /// </summary>
        public string ObtenerIdioma(string msnCodigo)
            {
            return ClaseEstatica.ObtenerIdioma(msnCodigo);
            }
        public string OI(string msnCodigo)
        {
            return ClaseEstatica.ObtenerIdioma(msnCodigo);
        }

        private void frmBase_ClientSizeChanged(object sender, EventArgs e)
        {
            // Maximizing this form hides the status strip of the frmBase in MDI; nothing here
            // shows it again.
            if (WindowState == FormWindowState.Maximized)
            {
                if (MDI != null)
                {
                    try
                    {
                        ((frmBase)MDI).statusStripBase.Visible = false;
                    }
                    catch { }
                }
            }
        }

        private void frmBase_Enter(object sender, EventArgs e)
        {
            // Stores the form Name in the "Pantalla" slot and the menu option under "OpcionMenu".
            // NombreOpcionMenu must be set before the form gets focus, because ToString is called
            // on it.
            ClaseEstatica.GuardarenContextData(this.Name);
            ClaseEstatica.GuardarenContextData("OpcionMenu", NombreOpcionMenu.ToString());
        }

        private void frmBase_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (RutaDestino != null && RutaDestino != "")
                {
                    if (AppDomain.CurrentDomain.BaseDirectory.ToUpper() != RutaDestino)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// True only when the message begins with "PK existe", with case-sensitive matching.
        /// </summary>
        public bool ErrorPK(Exception ex)
        {
            if (ex.Message.StartsWith("PK existe"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Parses with the current culture, which PonerIdioma sets to a comma decimal, then rounds
        /// half to even. Example: "1234,565" becomes 1234.56 and is shown as "1.234,56". An empty
        /// input gives "", and a null input throws.
        /// </summary>
        public string FormatearNumero(object numero)
        {
            if (numero.ToString() == "")
            {
                return "";
            }
            else
            {
                decimal tmp = decimal.Parse(numero.ToString());
                tmp = decimal.Round(tmp, 2);
                return string.Format("{0:n}", tmp);
            }
        }

        /// <summary>
        /// An empty input gives "0". {0:n} still shows NumberDecimalDigits digits, so with
        /// decimales 3, "1,2345" rounds to 1.234 and is shown as "1,23".
        /// </summary>
        public string FormatearNumero(object numero, int decimales)
        {
            if (numero.ToString() == "")
            {
                return "0";
            }
            else
            {
                decimal tmp = decimal.Parse(numero.ToString());
                tmp = decimal.Round(tmp, decimales);
                return string.Format("{0:n}", tmp);
            }
        }

        /// <summary>
        /// Same as the two-argument FormatearNumero except that empty input returns "" instead of
        /// "0".
        /// </summary>
        public string FormatearNumeroTexto(object numero, int decimales)
        {
            if (numero.ToString() == "")
            {
                return "";
            }
            else
            {
                decimal tmp = decimal.Parse(numero.ToString());
                tmp = decimal.Round(tmp, decimales);
                return string.Format("{0:n}", tmp);
            }
        }

        /// <summary>
        /// Rounds to a whole number and groups digits. Example: "1234567,6" gives "1.234.568". The
        /// "#" pattern drops every digit of zero, so 0 gives an empty string.
        /// </summary>
        public string FormatearNumeroTexto(object numero)
        {
            if (numero.ToString() == "")
            {
                return "";
            }
            else
            {
                decimal tmp = decimal.Parse(numero.ToString());
                tmp = decimal.Round(tmp, 0);
                return tmp.ToString("###,###");
            }
        }

        #region _Metodos_Protegidos_Isnull_

        private string Isnull(string valor, string defecto)
        {
            if (valor == null)
            {
                return defecto;
            }
            else
            {
                return valor;
            }
        }

        private string Isnull(string valor)
        {
            return Isnull(valor, "");
        }

        private DateTime Isnull(DateTime valor, DateTime defecto)
        {
            return valor;
        }

        private DateTime Isnull(DateTime valor)
        {
            return Isnull(valor, DateTime.Now);
        }

        private float Isnull(float valor, float defecto)
        {
            return valor;
        }

        private float Isnull(float valor)
        {
            return Isnull(valor, 0);
        }

        private int Isnull(int valor, int defecto)
        {
            return valor;
        }

        private int Isnull(int valor)
        {
            return Isnull(valor, 0);
        }

        private decimal Isnull(decimal valor, decimal defecto)
        {
            return valor;
        }

        private decimal Isnull(decimal valor)
        {
            return Isnull(valor, decimal.Zero);
        }

        #endregion

        /// <summary>
        /// Only an exact empty string fails and shows the alert. Null and whitespace pass.
        /// </summary>
        public bool ValidarTexto(string textoaValidar, string mensajeValidacion, string titulo)
        {
            if (textoaValidar == string.Empty)
            {
                MostrarMensajeExc(mensajeValidacion, titulo);
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Only zero fails; negative values pass.
        /// </summary>
        public bool ValidarNumero(decimal numeroaValidar, string mensajeValidacion, string titulo)
        {
            if (numeroaValidar == decimal.Zero)
            {
                MostrarMensajeExc(mensajeValidacion, titulo);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Stores the value on the logical CallContext under nombreSlot after freeing any previous
        /// data in that slot.
        /// </summary>
        public static void GuardarenContextData(System.String nombreSlot, System.String valor)
        {
            System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot(nombreSlot);
            System.Runtime.Remoting.Messaging.CallContext.SetData(nombreSlot, valor);
        }

        /// <summary>
        /// Same as the two-argument overload with the slot fixed to "Pantalla".
        /// </summary>
        public static void GuardarenContextData(System.String valor)
        {
            System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot("Pantalla");
            System.Runtime.Remoting.Messaging.CallContext.SetData("Pantalla", valor);
        }

        public DialogResult CargarImagen(PictureBox pic)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ShowReadOnly = true;
            ofd.AddExtension = false;
            ofd.Filter = "Imagenes|*.jpg;*.gif;*.png;*.bmp";
            ofd.FileName = "";
            ofd.Title = "Búsqueda de Imágenes";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                pic.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile keeps the file locked while the image is in use. The result is OK
                // only when a file was chosen.
                pic.Image = Image.FromFile(ofd.FileName);
                return DialogResult.OK;
            }
            else
            {
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Uses decimal.Parse with the current culture, so under PonerIdioma's settings "1,5"
        /// counts as numeric. A null input throws inside the try and returns false.
        /// </summary>
        public bool IsNumeric(object valor)
        {
            try
            {
                decimal.Parse(valor.ToString());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Always shows a modal Yes/No box, even in status mode. Only No returns false.
        /// </summary>
        public bool MostrarConfirmacionEliminar(string mensaje, string titulo)
        {
            if (MessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Counts Monday-to-Friday days after the start date up to and including the end date,
        /// stepping one day at a time. Friday to the next Monday covers 3 days: Saturday, Sunday
        /// and Monday, giving 1. An end date before the start gives 0, and -1 is returned if
        /// stepping throws.
        /// </summary>
        public int CalcularDiasHabiles(DateTime fechainicio, DateTime fechafinal)
        {
            int diasHabiles = 0;
            DateTime fechaActual = fechainicio;
            int diaSemana;
            int diasNoHabiles = 0;
            int Diferencia = 1;
            // Days truncates partial days, so the time of day in either date is ignored below 24
            // hours.
            int CantidadIntervalos = fechafinal.Subtract(fechainicio).Days;

            try
            {
                while (diasHabiles + diasNoHabiles < CantidadIntervalos)
                {
                    fechaActual = fechaActual.AddDays(Diferencia);
                    diaSemana = System.Convert.ToInt32(fechaActual.DayOfWeek);
                    if (diaSemana >= (int)DayOfWeek.Monday && diaSemana <= (int)DayOfWeek.Friday)
                    {
                        diasHabiles++;
                    }
                    else
                    {
                        diasNoHabiles++;
                    }
                }
                return diasHabiles;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Steps one day at a time, backward when diashabiles is negative, until |diashabiles|
        /// weekdays have been passed. Friday plus 1 steps over Saturday and Sunday to Monday.
        /// Monday minus 1 gives Friday. Zero returns the start date unchanged, even on a weekend.
        /// </summary>
        public DateTime CalcularFechaHabil(DateTime fechainicio, int diashabiles)
        {
            int diasHabiles = 0;
            DateTime fechaActual = fechainicio;
            int diaSemana;
            int diasNoHabiles = 0;
            int Diferencia = 1;
            int CantidadIntervalos = diashabiles;

            try
            {
                if (diashabiles < 0)
                {
                    Diferencia = -1;
                    CantidadIntervalos = -1 * CantidadIntervalos;
                }

                while (diasHabiles < CantidadIntervalos)
                {
                    fechaActual = fechaActual.AddDays(Diferencia);
                    diaSemana = System.Convert.ToInt32(fechaActual.DayOfWeek);
                    if (diaSemana >= (int)DayOfWeek.Monday && diaSemana <= (int)DayOfWeek.Friday)
                    {
                        diasHabiles++;
                    }
                    else
                    {
                        diasNoHabiles++;
                    }
                }
                // Rebuilds the date from the total steps taken, which equals fechaActual.
                return fechainicio.AddDays(Diferencia * (diasHabiles + diasNoHabiles));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Recurses only into Panel, GroupBox, TabControl and TabPage, matched by exact type name.
        /// It clears TextBox text, unbinds grids and unchecks CheckBoxes. Labels are cleared only
        /// when their Tag equals the string "T".
        /// </summary>
        public void LimpiarControles(Control control)
        {
            try
            {
                foreach (Control ctl in control.Controls)
                {
                    switch (ctl.GetType().FullName)
                    {
                        case "System.Windows.Forms.Panel":
                            LimpiarControles(ctl);
                            break;
                        case "System.Windows.Forms.GroupBox":
                            LimpiarControles(ctl);
                            break;
                        case "System.Windows.Forms.TabControl":
                            LimpiarControles(ctl);
                            break;
                        case "System.Windows.Forms.TabPage":
                            LimpiarControles(ctl);
                            break;
                        case "System.Windows.Forms.TextBox":
                            ctl.Text = "";
                            break;
                        case "System.Windows.Forms.Label":
                            if (ctl.Tag != null)
                            {
                                if (ctl.Tag.Equals("T"))
                                {
                                    ctl.Text = "";
                                }
                            }
                            break;
                        case "System.Windows.Forms.DataGridView":
                            ((DataGridView)ctl).DataSource = null;
                            break;
                        case "System.Windows.Forms.CheckBox":
                            ((CheckBox)ctl).Checked = false;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rounds to a whole number, then snaps the last digit: 0–2 become 0, 3–7 become 5, and 8–9
        /// carry to the next ten. Examples: 1232 gives 1230, 1236 gives 1235, and 1247,6 gives
        /// 1248, which becomes 1250.
        /// </summary>
        public decimal Redondear_0_5(object monto)
        {
            string valor = decimal.Round(decimal.Parse(monto.ToString()), 0).ToString();
            switch (valor.Substring(valor.Length - 1, 1))
            {
                case "0":
                case "1":
                case "2":
                    valor = valor.Substring(0, valor.Length - 1) + "0";
                    break;
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                    valor = valor.Substring(0, valor.Length-1) + "5";
                    break;
                case "8":
                case "9":
                    valor = valor.Substring(0, valor.Length - 1) + "0";
                    valor = (decimal.Parse(valor) + 10).ToString();
                    break;
            }
            return decimal.Parse(valor);
        }

        /// <summary>
        /// Writes fixed Spanish texts onto _formGuiaPrecios and the language dropdown without
        /// changing the thread culture. The grid must have at least 12 columns.
        /// </summary>
        private void españolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Idioma = "Español";

            _formGuiaPrecios.Text = ":::. Guía de Precios Norrelin .:::";
            _formGuiaPrecios.lblTitulo.Text = "Lista de Precios";
            _formGuiaPrecios.lblSistemaBase.Text = "Consulta en línea";
            _formGuiaPrecios.lblCodigo.Text = "Código";
            _formGuiaPrecios.lblNombre.Text = "Nombre";
            _formGuiaPrecios.lblArticulos.Text = "Mostrar Artículos";
            _formGuiaPrecios.chkNuevos.Text = "Nuevos";
            _formGuiaPrecios.chkUsados.Text = "Usados";
            _formGuiaPrecios.lblMarca.Text = "Marca";
            _formGuiaPrecios.lblModelo.Text = "Modelo";
            _formGuiaPrecios.btnNombre.Text = "Nombre de equipo";
            _formGuiaPrecios.btnSalir.Text = "Salir";
            // Only the two English link states are translated; any other text is left as it is.
            if ((_formGuiaPrecios.llblBuscarArticulos.Text) == "Search")
            {
                _formGuiaPrecios.llblBuscarArticulos.Text = "Buscar";
            }
            else if ((_formGuiaPrecios.llblBuscarArticulos.Text) == "Hide")
            {
                _formGuiaPrecios.llblBuscarArticulos.Text = "Ocultar";
            }

            españolToolStripMenuItem.Text = "Español";
            inglesToolStripMenuItem.Text = "Ingles";
            toolStripDropDownIdioma.Text = "Idioma";

            _formGuiaPrecios.dgvArticulos.Columns[0].HeaderText = "Código";
            _formGuiaPrecios.dgvArticulos.Columns[1].HeaderText = "Nombre";
            _formGuiaPrecios.dgvArticulos.Columns[2].HeaderText = "Name";
            _formGuiaPrecios.dgvArticulos.Columns[3].HeaderText = "IV";
            _formGuiaPrecios.dgvArticulos.Columns[4].HeaderText = "Precio";
            _formGuiaPrecios.dgvArticulos.Columns[5].HeaderText = "Categoria";
            _formGuiaPrecios.dgvArticulos.Columns[6].HeaderText = "Marca";
            _formGuiaPrecios.dgvArticulos.Columns[7].HeaderText = "Modelo";
            _formGuiaPrecios.dgvArticulos.Columns[8].HeaderText = "Año";
            _formGuiaPrecios.dgvArticulos.Columns[9].HeaderText = "Tipo";
            _formGuiaPrecios.dgvArticulos.Columns[10].HeaderText = "Lado";
            _formGuiaPrecios.dgvArticulos.Columns[11].HeaderText = "Notas";
            // Column 1 and column 2 hold the two name columns; the Spanish view shows column 1 and
            // hides column 2.
            _formGuiaPrecios.dgvArticulos.Columns[1].Visible = true;
            _formGuiaPrecios.dgvArticulos.Columns[2].Visible = false;

            _formGuiaPrecios.lblTotalEti.Text = "Total de registros";

        }

        /// <summary>
        /// English counterpart of españolToolStripMenuItem_Click, wired to the English item in
        /// InitializeComponent. It shows column 2 instead of column 1.
        /// </summary>
        private void inglesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Idioma = "Ingles";

            _formGuiaPrecios.Text = ":::. Prices Guide Norrelin .:::";
            _formGuiaPrecios.lblTitulo.Text = "Prices List";
            _formGuiaPrecios.lblSistemaBase.Text = "Online list";
            _formGuiaPrecios.lblCodigo.Text = "Code";
            _formGuiaPrecios.lblNombre.Text = "Name";
            _formGuiaPrecios.chkNuevos.Text = "New";
            _formGuiaPrecios.chkUsados.Text = "Used";
            _formGuiaPrecios.lblArticulos.Text = "Show";
            _formGuiaPrecios.lblMarca.Text = "Trademark";
            _formGuiaPrecios.lblModelo.Text = "Model";
            _formGuiaPrecios.btnNombre.Text = "Machine name";
            _formGuiaPrecios.btnSalir.Text = "Exit";
            if ((_formGuiaPrecios.llblBuscarArticulos.Text) == "Buscar")
            {
                _formGuiaPrecios.llblBuscarArticulos.Text = "Search";
            }
            else if ((_formGuiaPrecios.llblBuscarArticulos.Text) == "Ocultar")
            {
                _formGuiaPrecios.llblBuscarArticulos.Text = "Hide";
            }
            españolToolStripMenuItem.Text = "Spanish";
            inglesToolStripMenuItem.Text = "English";
            toolStripDropDownIdioma.Text = "Language";

            _formGuiaPrecios.dgvArticulos.Columns[0].HeaderText = "Code";
            _formGuiaPrecios.dgvArticulos.Columns[1].HeaderText = "Nombre";
            _formGuiaPrecios.dgvArticulos.Columns[2].HeaderText = "Name";
            _formGuiaPrecios.dgvArticulos.Columns[3].HeaderText = "IV";
            _formGuiaPrecios.dgvArticulos.Columns[4].HeaderText = "Price";
            _formGuiaPrecios.dgvArticulos.Columns[5].HeaderText = "Category";
            _formGuiaPrecios.dgvArticulos.Columns[6].HeaderText = "Trademark";
            _formGuiaPrecios.dgvArticulos.Columns[7].HeaderText = "Model";
            _formGuiaPrecios.dgvArticulos.Columns[8].HeaderText = "Year";
            _formGuiaPrecios.dgvArticulos.Columns[9].HeaderText = "Type";
            _formGuiaPrecios.dgvArticulos.Columns[10].HeaderText = "Side";
            _formGuiaPrecios.dgvArticulos.Columns[11].HeaderText = "Notes";
            _formGuiaPrecios.dgvArticulos.Columns[1].Visible = false;
            _formGuiaPrecios.dgvArticulos.Columns[2].Visible = true;

            _formGuiaPrecios.lblTotalEti.Text = "Total of record";

        }
    }
}
