namespace Norrelin.GuiadePrecios.Properties
{
    /// <summary>
    /// Clase de recursos fuertemente tipada para las imágenes de Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Norrelin.GuiadePrecios.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Idioma
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Idioma"); }
        }

        internal static global::System.Drawing.Bitmap ingles2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ingles2"); }
        }

        internal static global::System.Drawing.Bitmap español2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("español2"); }
        }

        internal static global::System.Drawing.Bitmap EstadoCorrecto
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EstadoCorrecto"); }
        }

        internal static global::System.Drawing.Bitmap EstadoWarning
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EstadoWarning"); }
        }

        internal static global::System.Drawing.Bitmap EstadoInformacion
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EstadoInformacion"); }
        }

        internal static global::System.Drawing.Bitmap imageres_dll_191_18
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("imageres_dll_191_18"); }
        }

        internal static global::System.Drawing.Bitmap btnSalir2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btnSalir2"); }
        }
    }
}
