/*
 * Shows the articles table in a grid, filtered by four text boxes and two check boxes. The
 * constructor reads the "GuiadePrecios" connection string and provider from the application
 * config. The Load event and every filter change call CargarArticulos, which builds a
 * parameterized query, fills a fresh DataTable, binds it and updates the count label. Query
 * failures are caught and passed to MostrarMensajeExc. The other handlers toggle the search panel,
 * show the machine name in frmCodigo, or close the window.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Norrelin.GuiadePrecios
{
    /// <summary>
    /// Ventana principal: Lista de Precios, Consulta en línea.
    /// </summary>
    public partial class GuiadePrecios : frmBase
    {
        public GuiadePrecios()
        {
            InitializeComponent();
            _formGuiaPrecios = this;
            // ConnectionStrings returns null when the name is absent, so a missing "GuiadePrecios"
            // entry makes the next line throw and the form is never built.
            ConnectionStringSettings conexion = ConfigurationManager.ConnectionStrings["GuiadePrecios"];
            CadenaConexion = conexion.ConnectionString;
            Proveedor = conexion.ProviderName;
        }

        private void GuiadePrecios_Load(object sender, EventArgs e)
        {
            // Loads the list once at start-up with empty filters and both types checked.
            CargarArticulos();
        }

        /// <summary>
        /// Every keystroke in any filter box and every check-box toggle re-runs the whole query; no
        /// results are cached.
        /// </summary>
        private void Buscar_Changed(object sender, EventArgs e)
        {
            CargarArticulos();
        }

        /// <summary>
        /// Lee los artículos que cumplen con los campos de búsqueda y los muestra con su total.
        /// </summary>
        public void CargarArticulos()
        {
            try
            {
                // The factory is resolved from the provider's invariant name on each call. An
                // unregistered name throws inside the try, so it ends in the error message rather
                // than crashing.
                DbProviderFactory fabrica = DbProviderFactories.GetFactory(Proveedor);
                using (DbConnection conexion = fabrica.CreateConnection())
                using (DbCommand comando = conexion.CreateCommand())
                using (DbDataAdapter adaptador = fabrica.CreateDataAdapter())
                {
                    conexion.ConnectionString = CadenaConexion;
                    // Each text filter is wrapped in % wildcards, so an empty box becomes "%" and
                    // matches any non-null value. The name box is tried against both art_nombre
                    // and art_name. For example, typing "faro" binds "%faro%".
                    comando.CommandText = "SELECT * FROM articulos WHERE art_codigo LIKE @codigo" +
                        " AND (art_nombre LIKE @nombre OR art_name LIKE @nombre)" +
                        " AND art_marca LIKE @marca AND art_modelo LIKE @modelo" +
                        " AND (art_tipo = @nuevo OR art_tipo = @usado) ORDER BY art_codigo";
                    AgregarParametro(comando, "@codigo", "%" + txtCodigo.Text + "%");
                    AgregarParametro(comando, "@nombre", "%" + txtNombre.Text + "%");
                    AgregarParametro(comando, "@marca", "%" + txtMarca.Text + "%");
                    AgregarParametro(comando, "@modelo", "%" + txtModelo.Text + "%");
                    // An unchecked box binds an empty string, so that branch only matches rows
                    // whose art_tipo is empty. With only "Nuevos" checked, rows of type "Usado"
                    // drop out; with both unchecked, only empty-type rows remain.
                    AgregarParametro(comando, "@nuevo", chkNuevos.Checked ? "Nuevo" : "");
                    AgregarParametro(comando, "@usado", chkUsados.Checked ? "Usado" : "");
                    adaptador.SelectCommand = comando;
                    DataTable articulos = new DataTable();
                    // Fill opens the closed connection itself and closes it again afterwards, so
                    // no explicit Open is needed.
                    adaptador.Fill(articulos);
                    // Each call binds a new table, replacing the previous result. The grid's
                    // columns are declared in the designer with DataPropertyName, so only the
                    // mapped fields appear.
                    dgvArticulos.DataSource = articulos;
                    // The total counts only the rows that passed the filters.
                    lblTotal.Text = articulos.Rows.Count.ToString();
                }
            }
            catch (Exception ex)
            {
                MostrarMensajeExc(ex, "Problemas consultando la lista de precios, verifique su conexión a internet.", this.Text);
            }
        }

        /// <summary>
        /// Adds one string parameter. The name must match a placeholder in CommandText exactly,
        /// including the @.
        /// </summary>
        private static void AgregarParametro(DbCommand comando, string nombre, string valor)
        {
            DbParameter parametro = comando.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor;
            comando.Parameters.Add(parametro);
        }

        private void llblBuscarArticulos_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The panel starts hidden, so the first click shows it. The link text then names the
            // opposite action, in English when Idioma is "Ingles" and in Spanish otherwise.
            pnlBuscar.Visible = !pnlBuscar.Visible;
            if (Idioma == "Ingles")
                llblBuscarArticulos.Text = pnlBuscar.Visible ? "Hide" : "Search";
            else
                llblBuscarArticulos.Text = pnlBuscar.Visible ? "Ocultar" : "Buscar";
        }

        private void btnNombre_Click(object sender, EventArgs e)
        {
            // Opens frmCodigo modally with this computer's name prefilled in its code box.
            frmCodigo codigo = new frmCodigo();
            codigo.txtCodigo.Text = Environment.MachineName;
            codigo.ShowDialog(this);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
