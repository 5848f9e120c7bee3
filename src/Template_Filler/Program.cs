/*
 * Starts the Windows Forms application with visual styles and runs the template input form as its
 * main window.
 */
using System;
using System.Windows.Forms;
using Template_Filler.Forms;

namespace Template_Filler
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmTemplateInput());
        }
    }
}
