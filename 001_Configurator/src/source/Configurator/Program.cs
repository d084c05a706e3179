/*
 * Starts the Windows Forms message loop with a Settings form as the main window.
 */
namespace Configurator {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The program.
    /// </summary>
    static class Program {

        [STAThread]
        static void Main() {
            Application.Run( new Settings() );
        }
    }
}
