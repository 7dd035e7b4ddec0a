/*
 * Starts the Windows Forms message loop on an STA thread, showing the price-guide window.
 */
using System;
using System.Windows.Forms;

namespace Norrelin.GuiadePrecios
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new GuiadePrecios());
        }
    }
}
