/*
 * Runs the news window as the program's main form.
 */
using System;
using System.Windows.Forms;

namespace chatroom
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new news());
        }
    }
}
