/*
 * Runs a Form1 window on the Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace psi4
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
