/*
 * Tests a SQL Server connection string by opening a connection.
 */
using System;
using System.Data.SqlClient;

namespace Calnevik.Framework
{
 public class UtilesDB
    {
        /// <summary>
        /// Returns true on success and never returns false, because any failure propagates to the
        /// caller. The finally block closes the connection if it was opened.
        /// </summary>
        public static bool ComprobarConexion(string connectionString)
        {
            SqlConnection conexion = new SqlConnection(connectionString);
            try
            {
                conexion.Open();
                return true;
            }
            catch (Exception e  )
            {

                throw e;
            }
            finally
            {
                if (conexion.State == System.Data.ConnectionState.Open)
                    conexion.Close();

            }
        }
    }
}
