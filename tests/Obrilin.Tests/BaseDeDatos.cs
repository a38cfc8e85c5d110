using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Messaging;
using Calnevik.DAC.SqlServerCe;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obrilin.Tests
{
    /// <summary>
    /// Cada prueba arranca con una base nueva, hecha con el mismo script que usa el programa, en la
    /// carpeta de salida, que es la carpeta de trabajo del programa.
    /// </summary>
    public abstract class BaseDeDatos
    {
        private static readonly string Limpia = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrilin.limpia.db");
        private static bool hecha;

        protected BaseDeDatos()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Los contextos que el programa deja abiertos se cierran antes de cambiar el archivo.
            Stack contextos = CallContext.GetData("TX_CTX") as Stack;
            while (contextos != null && contextos.Count > 0) ((ContextZ)contextos.Peek()).Dispose();
            if (!hecha)
            {
                File.Delete(Limpia);
                using (SqliteConnection cn = new SqliteConnection("Data Source=" + Limpia))
                {
                    cn.Open();
                    SqliteCommand cmd = cn.CreateCommand();
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrilin.sql"));
                    cmd.ExecuteNonQuery();
                }
                hecha = true;
            }
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrilin.db"));
            File.Copy(Limpia, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrilin.db"), true);
        }

        /// <summary>Un valor leído directamente del archivo, sin pasar por el programa.</summary>
        protected static object Consultar(string sql)
        {
            using (SqliteConnection cn = new SqliteConnection("Data Source=Obrilin.db"))
            {
                cn.Open();
                SqliteCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }
    }
}
