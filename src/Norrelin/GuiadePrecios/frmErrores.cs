using System.Windows.Forms;

namespace Norrelin.GuiadePrecios
{
    /// <summary>
    /// Ventana de errores que frmBase guarda en _err.
    /// </summary>
    public class frmErrores : Form
    {
    }
}
