using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Security.Cryptography;

namespace Calnevik.DAC.SqlServerCe
{
    /// <summary>
    /// Static helpers for a business database: backup, restore, ending sessions, listing servers
    /// and databases, connection checks and decryption of protected values.
    /// </summary>
    public class Helper
    {
        #region Métodos Públicos

        /// <summary>
        /// Restaura una copia de seguridad a partir de un archivo
        /// </summary>
        /// <param name="stringConexion"></param>
        /// <param name="archivoOrigen"></param>
        public static void RestaurarCopiaDeSeguridad(string stringConexion, string archivoOrigen)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnString = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnString.ConnectionString = stringConexion;

            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnStringMaster = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnStringMaster.ConnectionString = stringConexion;
            // Clearing the attached file and switching to master keeps the connection off the
            // database being restored, since a restore cannot replace the database the session is
            // using.
            sqlCnnStringMaster.AttachDBFilename = string.Empty;
            sqlCnnStringMaster.InitialCatalog = "master";

            // WITH REPLACE overwrites an existing database of the same name. The target name comes
            // from the caller's original catalog, not from master.
            string query = "RESTORE DATABASE " + EscaparIdentificador(sqlCnnString.InitialCatalog) + " FROM DISK = '" + EscaparLiteral(archivoOrigen) + "' WITH REPLACE";
            using (SqlCeConnection dbConnection = new System.Data.SqlServerCe.SqlCeConnection(sqlCnnStringMaster.ConnectionString))
            {
                try
                {
                    dbConnection.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query, dbConnection);
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    dbConnection.Close();
                }
            }
        }

        /// <summary>
        /// Ends every session on the database named in the connection string, connecting through
        /// master so this command's own session is not one of them. Databases with an id below 4
        /// are skipped by the script.
        /// </summary>
        public static void EliminarConexionesAbiertas(string stringConexion)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnString = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnString.ConnectionString = stringConexion;

            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnStringMaster = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnStringMaster.ConnectionString = stringConexion;
            sqlCnnStringMaster.AttachDBFilename = string.Empty;
            sqlCnnStringMaster.InitialCatalog = "master";

            ///Query comprobación de conexiones abiertas
            string query = " SET NOCOUNT ON  DECLARE @DBName varchar(50)  DECLARE @spidstr varchar(8000)  DECLARE @ConnKilled smallint  SET @ConnKilled=0  SET @spidstr = ''  Set @DBName = '$DBNAME$'  IF db_id(@DBName) < 4  BEGIN  PRINT 'Connections to system databases cannot be killed'  RETURN  END  SELECT @spidstr=coalesce(@spidstr,',' )+'kill '+convert(varchar, spid)+ '; '  FROM master..sysprocesses WHERE dbid=db_id(@DBName)  IF LEN(@spidstr) > 0  BEGIN  EXEC(@spidstr)  SELECT @ConnKilled = COUNT(1)  FROM master..sysprocesses WHERE dbid=db_id(@DBName)  END ";
            // The name goes inside the quoted literal assigned to @DBName, so it needs literal
            // escaping, not bracket escaping. The variable is varchar(50), so longer names are cut
            // to 50 characters.
            query = query.Replace("$DBNAME$", EscaparLiteral(sqlCnnString.InitialCatalog));

            #region Eliminación de conexiones abiertas

            using (System.Data.SqlServerCe.SqlCeConnection dbConnectionMaster = new System.Data.SqlServerCe.SqlCeConnection(sqlCnnStringMaster.ConnectionString))
            {
                try
                {
                    dbConnectionMaster.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query, dbConnectionMaster);
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    dbConnectionMaster.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// Realiza una copia de seguridad de la base de datos
        /// </summary>
        /// <param name="stringConexion"></param>
        /// <param name="rutaDestino"></param>
        public static void RealizarCopiaDeSeguridad(string stringConexion, string rutaDestino)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnString = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnString.ConnectionString = stringConexion;

            // NOINIT appends to an existing backup file instead of overwriting it. STATS = 10
            // reports progress in 10 percent steps. For catalog Ventas the backup set is named
            // "Ventas -Full Database Backup".
            string query = "BACKUP DATABASE " + EscaparIdentificador(sqlCnnString.InitialCatalog) + " TO DISK = N'" + EscaparLiteral(rutaDestino) + "' " +
                                         "WITH NOFORMAT, NOINIT, NAME =N'" + EscaparLiteral(sqlCnnString.InitialCatalog) + " -Full Database Backup'," +
                                        "SKIP, STATS = 10";

            #region Copia de seguridad de la base de datos

            // Unlike restore, backup connects with the caller's own catalog unchanged.
            using (SqlCeConnection dbConnection = new System.Data.SqlServerCe.SqlCeConnection(sqlCnnString.ConnectionString))
            {
                try
                {
                    dbConnection.Open();
                    SqlCeCommand cmd = new SqlCeCommand(query, dbConnection);
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    dbConnection.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// Obtiene un listado con los nombres de los servidores del sistema.
        /// </summary>
        /// <returns></returns>
        public static List<string> ObtenerListadoServidores()
        {
            SqlDataSourceEnumerator dsenum = SqlDataSourceEnumerator.Instance;
            DataTable dataTable = new DataTable();
            dataTable = dsenum.GetDataSources();
            List<string> arrayString = new List<string>();

            #region Lista de servidores
            foreach (DataRow row in dataTable.Rows)
            {
                ///Comprobamos si la instancia es vacía.
                if (string.IsNullOrEmpty(row["InstanceName"].ToString()))
                    arrayString.Add(row["ServerName"].ToString());
                else
                    arrayString.Add(row["ServerName"] + @"\" + row["InstanceName"]);
            }
            #endregion

            return arrayString;
        }

        /// <summary>
        /// Obtiene un listado con las bases de datos existentes en el servidor.
        /// </summary>
        /// <returns></returns>
        public static List<string> ObtenerListadoBasesDatos(string connString)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnString = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnString.ConnectionString = connString;
            sqlCnnString.AttachDBFilename = string.Empty;
            sqlCnnString.InitialCatalog = "master";

            List<string> arrayString = new List<string>();

            using (SqlCeConnection dbConnection = new System.Data.SqlServerCe.SqlCeConnection(sqlCnnString.ConnectionString))
            {
                // An empty server gives an empty list. Failures to open or query propagate to the
                // caller.
                dbConnection.Open();
                string cmdText = "select name from sys.databases;";
                SqlCeCommand cmd = new SqlCeCommand(cmdText, dbConnection);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    arrayString.Add(rdr[0].ToString());
                }
                return arrayString;
            };
        }

        /// <summary>
        /// Indica si es posible establecer una conexión con la ruta proporcionada.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool ComprobarConexion(string connectionString)
        {
            SqlCeConnection dbConnection = new SqlCeConnection(connectionString);

            try
            {
                dbConnection.Open();
                // True is returned only after Open succeeds. Any failure to open propagates to the
                // caller as an exception.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed only if Open got as far as opening it.
                if (dbConnection.State == System.Data.ConnectionState.Open)
                    dbConnection.Close();
            }
        }

        /// <summary>
        /// Indica si el servidor de la cadena de conexión contiene una base de datos con el nombre proporcionado.
        /// </summary>
        /// <param name="connString"></param>
        /// <returns></returns>
        public static bool ExisteBaseDeDatos(string connString)
        {
            string dbName = string.Empty;

            System.Data.SqlClient.SqlConnectionStringBuilder sqlCnnString = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sqlCnnString.ConnectionString = connString;
            sqlCnnString.AttachDBFilename = string.Empty;
            // The name is read before the catalog is changed to master. Otherwise the comparison
            // below would test for "master".
            dbName = sqlCnnString.InitialCatalog;
            sqlCnnString.InitialCatalog = "master";

            #region Comprobar si existe la BBDD a la cual nos tratamos de conectar

            using (SqlCeConnection dbConnection = new System.Data.SqlServerCe.SqlCeConnection(sqlCnnString.ConnectionString))
            {
                dbConnection.Open();
                string cmdText = "select name from sys.databases;";
                SqlCeCommand cmd = new SqlCeCommand(cmdText, dbConnection);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The comparison ignores case, so "ventas" matches "Ventas".
                    if (rdr[0].ToString().ToUpper() == dbName.ToUpper())
                    {
                        // Returning inside the using block still disposes the connection.
                        return true;
                    }
                }
                return false;
            };

            #endregion
        }

        public static string Desencriptar(
                                    string cipherText,
                                    string passPhrase,
                                    string saltValue,
                                    string hashAlgorithm,
                                    int passwordIterations,
                                    string initVector,
                                    int keySize)
        {
            // Convert strings defining encryption key characteristics into byte
            // arrays. Let us assume that strings only contain ASCII codes.
            // If strings include Unicode characters, use Unicode, UTF7, or UTF8
            // encoding.
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);

            // Convert our ciphertext into a byte array.
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            // First, we must create a password, from which the key will be 
            // derived. This password will be generated from the specified 
            // passphrase and salt value. The password will be created using
            // the specified hash algorithm. Password creation can be done in
            // several iterations.
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

            // Use the password to generate pseudo-random bytes for the encryption
            // key. Specify the size of the key in bytes (instead of bits).
            byte[] keyBytes = password.GetBytes(keySize / 8);

            // Create uninitialized Rijndael encryption object.
            RijndaelManaged symmetricKey = new RijndaelManaged();

            // It is reasonable to set encryption mode to Cipher Block Chaining
            // (CBC). Use default options for other symmetric key parameters.
            symmetricKey.Mode = CipherMode.CBC;

            // Generate decryptor from the existing key bytes and initialization 
            // vector. Key size will be defined based on the number of the key 
            // bytes.
            ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

            // Define memory stream which will be used to hold encrypted data.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);

            // Define crypto stream which will be used to read the decrypted data.
            CryptoStream decryptionStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

            // Since at this point we don't know what the size of decrypted data
            // will be, allocate the buffer long enough to hold ciphertext;
            // plaintext is never longer than ciphertext.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];

            // Start decrypting.
            int decryptedByteCount = decryptionStream.Read(plainTextBytes, 0, plainTextBytes.Length);

            // Close both streams.
            memoryStream.Close();
            // Closing the crypto stream releases the decryptor after the data has been read.
            decryptionStream.Close();

            // Convert decrypted data into a string.
            // Let us assume that the original plaintext string was UTF8-encoded.
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

            // Return decrypted string.   
            return plainText;
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Delimita un identificador para incluirlo en una sentencia SQL.
        /// </summary>
        private static string EscaparIdentificador(string nombre)
        {
            // Wraps the name in brackets and doubles any closing bracket inside it, so "Ventas]1"
            // becomes "[Ventas]]1]". A null name gives "[]".
            return "[" + (nombre ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Escapa las comillas de un valor para incluirlo en un literal SQL.
        /// </summary>
        private static string EscaparLiteral(string valor)
        {
            // Doubles single quotes so the value stays inside one SQL literal, so "O'Neil" becomes
            // "O''Neil". Null gives an empty string.
            return (valor ?? string.Empty).Replace("'", "''");
        }

        #endregion
    }
}
