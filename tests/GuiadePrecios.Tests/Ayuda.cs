/*
 * Shared helpers for the UI tests. They locate the repository root by its stubs folder, intercept
 * forms that open while an action runs, and read message-box texts. Other helpers raise link
 * clicks, read the last Norrelin event-log entry, and stop or start local servers through a bash
 * script. The database helpers reset the articulos table to given rows using the same config
 * connection string the form uses.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace Norrelin.GuiadePrecios.Tests
{
    /// <summary>
    /// Lo que las pruebas comparten: formularios que se abren, los servidores locales y sus datos.
    /// </summary>
    static class Ayuda
    {
        /// <summary>
        /// Computed once, when the class is first used, by walking up from the test output folder.
        /// </summary>
        public static readonly string Raiz = BuscarRaiz(TestContext.CurrentContext.TestDirectory);

        static string BuscarRaiz(string carpeta)
        {
            // Recurses toward the filesystem root. If no ancestor has a stubs folder,
            // GetDirectoryName eventually returns null and Path.Combine throws.
            return Directory.Exists(Path.Combine(carpeta, "stubs")) ? carpeta : BuscarRaiz(Path.GetDirectoryName(carpeta));
        }

        /// <summary>Ejecuta accion; mientras tanto, cada formulario que se muestra pasa a alAbrirse.</summary>
        public static void AlAbrirse(Action accion, Action<Form> alAbrirse)
        {
            // Forms already open beforehand go into the seen set, so only forms opened during
            // accion are reported.
            var vistos = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer only ticks while messages are pumped on this thread. The check
            // therefore runs inside a modal dialog's own loop, which is what lets it reach dialogs
            // that block accion. It polls every 100 ms.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The collection is copied first because the callback may close a form while
                    // the loop runs. HashSet.Add returns false for a form seen before, so each
                    // form is handed over once.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Visible && vistos.Add(f))
                            alAbrirse(f);
                };
                timer.Start();
                accion();
            }
        }

        /// <summary>Ejecuta accion, responde cada mensaje que muestra y devuelve sus textos.</summary>
        public static List<string> Mensajes(Action accion, DialogResult respuesta = DialogResult.OK)
        {
            var textos = new List<string>();
            AlAbrirse(accion, f =>
            {
                // Only modal forms are treated as message boxes; other newly shown forms are
                // ignored.
                if (!f.Modal)
                    return;
                // Reads the text from the dialog's non-public msgbox_text field. Setting
                // DialogResult on a modal form then closes it and makes it return that result.
                textos.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = respuesta;
            });
            return textos;
        }

        public static T Control<T>(Control padre, string nombre) where T : Control
        {
            // Searches all nested controls by name; if none match, indexing the empty result
            // throws.
            return (T)padre.Controls.Find(nombre, true)[0];
        }

        public static void Clic(LinkLabel enlace)
        {
            // Calls the protected OnLinkClicked with the first link, which raises LinkClicked just
            // as a user click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(enlace, new object[] { new LinkLabelLinkClickedEventArgs(enlace.Links[0]) });
        }

        public static string UltimoEvento()
        {
            EventLog sucesos = new EventLog("Norrelin");
            // Returns the newest entry of the "Norrelin" event log; an empty log makes the index
            // negative and throws.
            return sucesos.Entries[sucesos.Entries.Count - 1].Message;
        }

        /// <summary>Ejecuta accion con el servidor local detenido (mariadb o smtp) y lo vuelve a iniciar.</summary>
        public static void Detenido(string servidor, Action accion)
        {
            Servidores("stop", servidor);
            // The finally restarts the server even when accion fails an assertion, so later tests
            // find it running.
            try { accion(); }
            finally { Servidores("start", servidor); }
        }

        static void Servidores(string orden, string servidor)
        {
            // Runs the script from Raiz so its relative path resolves, and blocks until it exits.
            using (Process proceso = Process.Start(new ProcessStartInfo("bash", "stubs/servidores.sh " + orden + " " + servidor)
                { WorkingDirectory = Raiz, UseShellExecute = false }))
                proceso.WaitForExit();
        }

        /// <summary>Deja en la tabla articulos solo las filas dadas (código, nombre, name, marca, modelo, tipo).</summary>
        public static void Articulos(params string[][] filas)
        {
            ConnectionStringSettings cadena = ConfigurationManager.ConnectionStrings["GuiadePrecios"];
            DbProviderFactory fabrica = DbProviderFactories.GetFactory(cadena.ProviderName);
            using (DbConnection conexion = fabrica.CreateConnection())
            {
                conexion.ConnectionString = cadena.ConnectionString;
                conexion.Open();
                // Clears every row first, so the table holds exactly the given rows afterwards.
                Ejecutar(conexion, "DELETE FROM articulos");
                // Each row must hold six values in the column order of the INSERT; any column not
                // listed is left to its default.
                foreach (string[] fila in filas)
                    Ejecutar(conexion, "INSERT INTO articulos (art_codigo, art_nombre, art_name, art_marca, art_modelo, art_tipo)" +
                        " VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", fila);
            }
        }

        static void Ejecutar(DbConnection conexion, string sql, params string[] valores)
        {
            using (DbCommand comando = conexion.CreateCommand())
            {
                comando.CommandText = sql;
                for (int i = 0; i < valores.Length; i++)
                {
                    DbParameter parametro = comando.CreateParameter();
                    // Values bind by position: index 0 becomes @p0, and so on, matching the
                    // placeholders in the SQL.
                    parametro.ParameterName = "@p" + i;
                    parametro.Value = valores[i];
                    comando.Parameters.Add(parametro);
                }
                comando.ExecuteNonQuery();
            }
        }
    }
}
