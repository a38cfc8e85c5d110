/*
 * Starts the WinForms app: it copies the SQL Server CE connection string from the config's app
 * settings into Parametros.ParametrosBase.StrConn, shows the splash screen modally, then runs
 * frmPrincipal.
 */
using System;
using System.Windows.Forms;

namespace Obrilin
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Set before any form is built, so the splash and main form see it.
            Parametros.ParametrosBase.StrConn = System.Configuration.ConfigurationManager.AppSettings["CalnevikSqlServerCeConnString"];
            
                frmSplash oSplash = new frmSplash(5);
                oSplash.ShowDialog();
                oSplash.Dispose();
                Application.Run(new frmPrincipal());              
          }
    }
}
