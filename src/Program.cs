using System;
using System.Windows.Forms;

namespace App.Tables
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new DiagramForm());
        }
    }
}
