using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Drawing;
using System.Management;

namespace Norrelin.GuiadePrecios
{
    /// <summary>
    /// Sobre escribir el metodo cro button
    /// </summary>
    public class ClaseButton : System.Windows.Forms.Button
    {
        /// <summary>
        ///Nombre de la imagen que se visualizara cuando el mouse se sobreponga a un boton tipo ClaseButton
        ///Este nombre de la imagen esta almacenado en Resources.
        /// </summary>
        public string ImagenMouseEnter { get; set; }

        /// <summary>
        ///Nombre de la imagen que se visualizara cuando el mouse abandone un boton tipo ClaseButton
        ///Este nombre de la imagen esta almacenado en Resources.
        /// </summary>
        public string ImagenMouseLeave { get; set; }

        /// <summary>
        ///Código que se enviara al sistema cuando se dé click en el botón.
        /// </summary>
        public string CodigoBoton { get; set; }

        /// <summary>
        ///Posicion Izquierda
        /// </summary>
        public int PosIzquierda { get; set; }

        /// <summary>
        /// Manejo de eventos en los controles ClaseButton
        /// </summary>
        public ClaseButton()
        {
            // Handlers are wired in the constructor, so every ClaseButton, including ones created
            // by the designer, behaves alike.
            this.Click += new System.EventHandler(Button_Click);
            this.MouseEnter += new EventHandler(Button_MouseEnter);
            this.MouseLeave += new EventHandler(Button_MouseLeave);
            PosIzquierda = 0;
        }

        private void Button_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Button clb = (Button)sender;
            // A null name passes this check. GetObject then throws, and the catch keeps the
            // current image, as it also does when the resource is not an Image.
            if (ImagenMouseEnter != "")
            {
                try
                {
                    Image imagen = (Image)Properties.Resources.ResourceManager.GetObject(this.ImagenMouseEnter);
                    // GetObject returns null for an unknown name, leaving the image as it was.
                    if (imagen != null)
                    {
                        clb.Image = imagen;
                    }
                }
                catch { }
            }
        }

        private void Button_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Button clb = (Button)sender;
            if (ImagenMouseLeave != "")
            {
                try
                {
                    Image imagen = (Image)Properties.Resources.ResourceManager.GetObject(this.ImagenMouseLeave);
                    if (imagen != null)
                    {
                        clb.Image = imagen;
                    }
                }
                catch { }
            }
        }

        private void Button_Click(System.Object sender, System.EventArgs e)
        {
            
            Button clb = (Button)sender;
            // Without a Tag nothing is stored, and the previous action stays in the slot.
            if (clb.Tag != null)
                ClaseEstatica.GuardarenContextData("Accion", clb.Tag.ToString());
        }

    }

    /// <summary>
    /// Sobre escribir el metodo cro toolstripbutton
    /// </summary>
    class ClaseToolStripButton : System.Windows.Forms.ToolStripButton
    {

        /// <summary>
        /// Manejo de eventos en los controles ClaseToolStripButton
        /// </summary>
        public ClaseToolStripButton()
        {
            // Same rule as ClaseButton: a non-null Tag is stored under "Accion" on click.
            this.Click += new System.EventHandler(ToolStripButton_Click);
        }

        private void ToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ToolStripButton clb = (System.Windows.Forms.ToolStripButton)sender;
            if (clb.Tag != null)
                ClaseEstatica.GuardarenContextData("Accion", clb.Tag.ToString());
        }

    }

    /// <summary>
    /// Permite guardar los parámetros y Variables estáticos para el uso en los sistemas.
    /// </summary>
    public class ClaseEstatica
    {
        private static EventLog _sucesos;
        /// <summary>
        /// Variable del Usuario
        /// </summary>
        public static string _usuario;

        /// <summary>
        /// Variable del Contraseña
        /// </summary>
        public static string _contrasena;

        /// <summary>
        /// Variable del _origenDatosDefecto.
        /// </summary>
        public static string _origenDatosDefecto;

        /// <summary>
        /// Variable del _esbase.
        /// </summary>
        public static string _esbase;

        /// <summary>
        /// Obtiene o establece la ruta donde se encuentra el sistema
        /// </summary>
        public static string RutaEjecutable { get; set; }

        /// <summary>
        /// Obtiene o establece el idioma actual del sistema
        /// </summary>
        public static string Idioma { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre del Usuario.
        /// </summary>
        public string Usuario
        {
            // This instance property is backed by a static field, so every instance shares one
            // user. OrigenXDefecto and Contrasena work the same way.
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// Obtiene o establece el OrigenXDefecto o la ruta del archivo de datos donde realizará las consultas.
        /// </summary>
        public string OrigenXDefecto
        {
            get { return _origenDatosDefecto; }
            set { _origenDatosDefecto = value; }
        }

        /// <summary>
        /// Obtiene o establece la Contraseña para la validacion de la autentificacion de archivos de sergurdad
        /// </summary>
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }

        /// <summary>
        /// metodo ponerpara Escribir el Evento de Error
        /// </summary>
        /// <param name="msn">Texto del evento.</param>
        /// <param name="tipo">Tipo de la entrada del evento.</param>
        /// <param name="sistema">Nombre del registro y origen del evento.</param>
        public static void EscribirEvento(string msn, EventLogEntryType tipo, string sistema)
        {
            // The log name and the source are both sistema. The EventLog is disposed after each
            // single write.
            _sucesos = new EventLog(sistema);
            _sucesos.Source = sistema;
            _sucesos.WriteEntry(msn, tipo);
            _sucesos.Dispose();
        }

        /// <summary>
        /// metodo de Limpiar Eventos Escribir el Evento de Error
        /// </summary>
        public static void LimpiarEventos(string sistema)
        {
            _sucesos = new EventLog(sistema);
            _sucesos.Source = sistema;
            // Clear empties the whole log named sistema, not only the entries from this source.
            _sucesos.Clear();
            _sucesos.Dispose();
        }

        /// <summary>
        /// Devuelve un string de la llave como id único del un valor ComboBox. 
        /// </summary>
        /// <param name="descripcion">Cadena de Información con el siguiente estándar: Llave - Descripción.</param>
        /// <param name="delimitador">Caracter que habrá que buscar en la cadena de entrada.</param>
        /// <returns>Id único con un string de.</returns>
        public static string Llave(string descripcion, string delimitador)
        {
            // "12 - Caja" with "-" gives "12". Blank input gives "". A missing delimiter makes
            // Substring throw ArgumentOutOfRangeException.
            if (descripcion.Trim() != "")
                return descripcion.Substring(0, descripcion.IndexOf(delimitador)).Trim();
            else
                return "";
        }

        /// <summary>
        /// Devuelve siempre una cadena vacía.
        /// </summary>
        /// <param name="msg">Cadenas de información.</param>
        /// <param name="vdefault">Valor Default</param>
        /// <returns>Devuelve un string vacío.</returns>
        public static string ObtenerIdioma(string msg, string vdefault)
        {
            return "";
        }

        /// <summary>
        /// Devuelve siempre una cadena vacía.
        /// </summary>
        /// <param name="msnCodigo">Código del mensaje.</param>
        /// <returns>Devuelve un string vacío.</returns>
        public static string ObtenerIdioma(string msnCodigo)
        {
            return "";
        }

        /// <summary>
        /// Buscar el idioma determinado entre los datos. Acepta el estadar: {ES_VE||Es? ESPAÑOL|EN_US|EN? OTRO IDIOMA}
        /// </summary>
        /// <param name="valor">Texto del mensaje</param>
        /// <returns>Retona el Mensaje según el Idioma.</returns>
        public static string BuscarIdioma(string valor)
        {
            // Idioma is matched case-insensitively, but the text is cut from the original. With
            // Idioma "ES_VE" and "{ES_VE|Hola|EN_US|Hello}", the code is found at 1, the cut
            // starts at 1+1+5=7, and "Hola" is returned.
            string textoBuscado = valor.ToLower();

            // The first occurrence wins. A null Idioma throws, and a code that is not found
            // returns the whole input unchanged.
            int posIdioma = textoBuscado.IndexOf(Idioma.ToLower());

            if (posIdioma != -1)
            {
                textoBuscado = valor.Substring(posIdioma + 1 + Idioma.Length);
                int posSeparador = textoBuscado.IndexOf("|");
                if (posSeparador != -1)
                    return textoBuscado.Substring(0, posSeparador);
                else
                    return textoBuscado;
            }
            return valor;
        }
        /// <summary>
        /// Guarda una Variable estatica en CallContext. 
        /// </summary>
        /// <param name="nombreSlot">Nombre del Slot</param>
        /// <param name="valor">Valor para guardar en el Slot</param>
        public static void GuardarenContextData(string nombreSlot, string valor)
        {
            // CallContext data belongs to the current logical call, so only code on that call
            // chain reads "Accion" or "Pantalla" back.
            System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot(nombreSlot);
            System.Runtime.Remoting.Messaging.CallContext.SetData(nombreSlot, valor);
        }

        /// <summary>
        /// Guarda una Variable estatica en CallContext. 
        /// </summary>
        /// <param name="valor">Valor para guardar en el Slot</param>
        public static void GuardarenContextData(string valor)
        {
            System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot("Pantalla");
            System.Runtime.Remoting.Messaging.CallContext.SetData("Pantalla", valor);
        }
    }

    /// <summary>
    /// Host and port are not set here, so SmtpClient takes them from its defaults or configuration.
    /// </summary>
    class CorreoElectronico
    {
        private SmtpClient server = new SmtpClient();

        public string Correo = "";

        public CorreoElectronico(string usuario, string clave)
        {
            server.Credentials = new NetworkCredential(usuario, clave);
            // With EnableSsl the server must accept an encrypted connection, or Send fails.
            server.EnableSsl = true;
        }

        public void MandarCorreo(MailMessage mensaje)
        {
            // Send blocks until done and lets SmtpException reach the caller.
            server.Send(mensaje);
        }
    }

}
