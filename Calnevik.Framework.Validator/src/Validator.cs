/*
 * Binds an application licence to the disk the application runs from. The drive letter of the
 * application's base directory is combined with the serial number WMI reports for the physical
 * medium behind that drive. That string is hashed with SHA-256 into a machine id, and hashed again
 * into the expected serial. Registrar methods store a supplied key both in a text file and under a
 * per-application subkey of HKLM. Validar methods read the registry value first, fall back to the
 * file only when the subkey is absent, and compare the stored key with the serial recomputed on
 * this machine. The App variants also mix the application name into the machine id, while using
 * the same file and subkey as the plain variants.
 */
using Microsoft.Win32;
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.IO;
namespace Calnevik.Framework.Validator
{
    public class Validator
    {
        /// <summary>
        /// Outcomes of the validate and register methods: ValidarAplicacion* returns AUTORIZADO,
        /// NOAUTORIZADO or ERROR, and RegistrarAplicacion* returns REGISTRADO or ERROR.
        /// </summary>
        public enum Resultado
        {
            AUTORIZADO = 1,
            NOAUTORIZADO = 2,
            ERROR = 3,
            REGISTRADO = 4
        }

        /// <summary>
        /// Hashed to form the registry subkey name, and in the App variants also appended to the
        /// machine id before hashing.
        /// </summary>
        private string nombreAplicacion;
        /// <summary>
        /// Parent key under HKLM; the trailing backslash lets the hashed application name be
        /// appended directly as the subkey name.
        /// </summary>
        private string pathEnRegistro = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\";
        /// <summary>
        /// A relative path, so it resolves against the process's current working directory rather
        /// than the application base directory.
        /// </summary>
        private string nombreArchivo = "codigo.txt";

        public Validator(string nombreAplicacion)
        {
            this.nombreAplicacion = nombreAplicacion;
        }
        /// <summary>
        /// Lets the caller choose the fallback key file instead of codigo.txt.
        /// </summary>
        public Validator(string nombreAplicacion, string nombreArchivo)
        {
            this.nombreAplicacion = nombreAplicacion;
            this.nombreArchivo = nombreArchivo;
        }

        /// <summary>
        /// Walks WMI from the logical disk to its partitions, disk drives and physical media. If
        /// several media match, the last SerialNumber read is kept; if none match, only the drive
        /// letter, e.g. "C:", is hashed.
        /// </summary>
        public string ObtenerIdentificacionUnicaEquipo()
        {
            string serialNumber = string.Empty;
            string discoAplicacion = ObtenerDiscoDeAplicacion();
            // Selects the logical disk whose DeviceID equals the two-character drive prefix
            // returned by ObtenerDiscoDeAplicacion.
            using(ManagementObjectSearcher objD = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk WHERE DeviceID='" + discoAplicacion + "'"))
			{
	            foreach (ManagementObject moLogical in objD.Get())
	            {
	                foreach (ManagementObject moPartition in moLogical.GetRelated("Win32_DiskPartition"))
	                {
	                    foreach (ManagementObject moDrive in moPartition.GetRelated("Win32_DiskDrive"))
	                    {
	                        foreach (ManagementObject moMedia in moDrive.GetRelated("Win32_PhysicalMedia"))
	                        {
	                            serialNumber = moMedia["SerialNumber"].ToString();
	                        }
	                    }
	                }
	            }
			}
            // The result is Base64 of a 32-byte SHA-256 digest, so it is 44 characters long and
            // ends in one '='.
            return HashCode(discoAplicacion + serialNumber);
        }
        
         /// <summary>
         /// Same walk as ObtenerIdentificacionUnicaEquipo, but it appends nombreAplicacion before
         /// hashing, so two application names on the same disk get different ids.
         /// </summary>
         public string ObtenerIdentificacionUnicaEquipoAplicacion()
        {
            string serialNumber = string.Empty;
            string discoAplicacion = ObtenerDiscoDeAplicacion();
            using(ManagementObjectSearcher objD = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk WHERE DeviceID='" + discoAplicacion + "'"))
			{
	            foreach (ManagementObject moLogical in objD.Get())
	            {
	                foreach (ManagementObject moPartition in moLogical.GetRelated("Win32_DiskPartition"))
	                {
	                    foreach (ManagementObject moDrive in moPartition.GetRelated("Win32_DiskDrive"))
	                    {
	                        foreach (ManagementObject moMedia in moDrive.GetRelated("Win32_PhysicalMedia"))
	                        {
	                            serialNumber = moMedia["SerialNumber"].ToString();
	                        }
	                    }
	                }
	            }
			}
            return HashCode(discoAplicacion + serialNumber + nombreAplicacion);
        }
        

        /// <summary>
        /// Takes the first two characters of the base directory, e.g. "D:\Apps\Tool\" gives "D:",
        /// the form of a Win32_LogicalDisk DeviceID for a lettered drive.
        /// </summary>
        private string ObtenerDiscoDeAplicacion()
        {
            string discoAplicacion;
            string rutaAplicacion = AppDomain.CurrentDomain.BaseDirectory;

            discoAplicacion = rutaAplicacion.Substring(0, 2);

            return discoAplicacion;
        }

        /// <summary>
        /// Hashes the ASCII bytes of the input with SHA-256 and returns the digest as Base64.
        /// ASCIIEncoding turns characters outside ASCII into '?'. Any exception, including one from
        /// a null input, leaves the result as an empty string.
        /// </summary>
        public string HashCode(string str)
        {
            string result = "";
            try
            {
                SHA256 sha = SHA256.Create();
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] stream = encoding.GetBytes(str.ToString());
                sha.ComputeHash(stream);
                result = Convert.ToBase64String(sha.Hash);
            }
            catch (Exception ex)
            {
                string mensaje = "Error en HashCode : " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// The serial is a second hash of the machine id: Base64(SHA256(Base64(SHA256(drive +
        /// serial)))).
        /// </summary>
        public string ObtenerApplicationSerialNumber()
        {
            return HashCode(ObtenerIdentificacionUnicaEquipo());
        }
        
         public string ObtenerApplicationSerialNumberApp()
        {
            return HashCode(ObtenerIdentificacionUnicaEquipoAplicacion());
        }

        /// <summary>
        /// Given an id produced by ObtenerIdentificacionUnicaEquipo on some machine, this returns
        /// the same serial that the parameterless overload computes on that machine.
        /// </summary>
        public string ObtenerApplicationSerialNumber(string idEquipo)
        {
            return HashCode(idEquipo);
        }

        /// <summary>
        /// The registry takes precedence: once the subkey exists, its "aid" value alone decides the
        /// result, and the file is read only when the subkey is missing. The comparison is exact
        /// and case-sensitive.
        /// </summary>
        public Resultado ValidarAplicacion()
        {
            RegistryKey aKey = Microsoft.Win32.Registry.LocalMachine;
            // The subkey is opened read-only. OpenSubKey returns null when the subkey does not
            // exist, which sends control to the file branch.
            aKey = aKey.OpenSubKey(pathEnRegistro + HashCode(nombreAplicacion), false);

            if (aKey != null)
            {
                string aid = aKey.GetValue("aid").ToString();
                if (aid.Equals(ObtenerApplicationSerialNumber()))
                {
                    Console.WriteLine("Autorizado");                       
                    return Resultado.AUTORIZADO;
                }
                else
                {
                    Console.WriteLine("No Autorizado");
                    return Resultado.NOAUTORIZADO;
                }
            }
            else
            {
                if (File.Exists(nombreArchivo))
                {
                    try
                    {
                        StreamReader reader = new StreamReader(nombreArchivo, Encoding.Default);
                        string codigo = reader.ReadToEnd();
                        // Trim drops surrounding whitespace, such as a trailing newline, so only
                        // the key text is compared.
                        codigo = codigo.Trim();
                        if (codigo.Equals(ObtenerApplicationSerialNumber()))
                        {
                            Console.WriteLine("Autorizado");
                            reader.Close();
                            return Resultado.AUTORIZADO;
                        }
                        else
                        {
                            Console.WriteLine("No Autorizado");
                            reader.Close();
                            return Resultado.NOAUTORIZADO;
                        }
                    }
                    catch
                    {
                        // A failure while opening or reading the file gives ERROR, the same result
                        // as a missing file.
                        Console.WriteLine("Error: reinstale la aplicacion");
                        return Resultado.ERROR;
                    }
                }
                else
                {
                    Console.WriteLine("Error: reinstale la aplicacion");
                    return Resultado.ERROR;
                }
            }
        }

        /// <summary>
        /// Stores the key without checking it; whether it matches this machine is decided by a
        /// later ValidarAplicacion call. The file is written first, so it can still authorize when
        /// the registry write fails.
        /// </summary>
        public Resultado RegistrarAplicacion(string claveAcceso)
        {
            bool EscribioArchivo = false;

            try
            {
                // CreateText replaces the contents of any existing file.
                StreamWriter file = File.CreateText(nombreArchivo);
                string cuenta = claveAcceso; 
				file.Write(claveAcceso.ToString());
				file.Flush();
				file.Close();
                EscribioArchivo = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al registrar la aplicacion: " + ex.Message);
            }

            try
            {
                RegistryKey aKey = Microsoft.Win32.Registry.LocalMachine;
                // CreateSubKey opens the subkey if it exists or creates it. It uses the same
                // hashed name that ValidarAplicacion opens.
                RegistryKey subkey = aKey.CreateSubKey(pathEnRegistro + HashCode(nombreAplicacion));
                subkey.SetValue("aid", claveAcceso, Microsoft.Win32.RegistryValueKind.String);

                return Resultado.REGISTRADO;
            }
            catch (System.Security.SecurityException ex)
            {
                // Security and I/O failures on the registry give ERROR even when the file was
                // written.
                return Resultado.ERROR;
            }
            catch (IOException ex)
            {
                return Resultado.ERROR;
            }
            catch (Exception ex)
            {
                // Any other registry failure still counts as registered if the file was written,
                // because validation falls back to the file while the subkey is absent.
                if (EscribioArchivo)
                    return Resultado.REGISTRADO;
                else
                    Console.WriteLine("Error al registrar la aplicacion: " + ex.Message);                    
                    return Resultado.ERROR;
            }

        }
        /// <summary>
        /// Works like ValidarAplicacion but compares against ObtenerApplicationSerialNumberApp. It
        /// reads the same subkey and file, so with a non-empty nombreAplicacion a key made for the
        /// plain variant yields NOAUTORIZADO here.
        /// </summary>
        public Resultado ValidarAplicacionApp()
        {
            RegistryKey aKey = Microsoft.Win32.Registry.LocalMachine;
            aKey = aKey.OpenSubKey(pathEnRegistro + HashCode(nombreAplicacion), false);

            if (aKey != null)
            {
                string aid = aKey.GetValue("aid").ToString();
                if (aid.Equals(ObtenerApplicationSerialNumberApp()))
                {
                    Console.WriteLine("Autorizado");                       
                    return Resultado.AUTORIZADO;
                }
                else
                {
                    Console.WriteLine("No Autorizado");
                    return Resultado.NOAUTORIZADO;
                }
            }
            else
            {
                if (File.Exists(nombreArchivo))
                {
                    try
                    {
                        StreamReader reader = new StreamReader(nombreArchivo, Encoding.Default);
                        string codigo = reader.ReadToEnd();
                        codigo = codigo.Trim();
                        if (codigo.Equals(ObtenerApplicationSerialNumberApp()))
                        {
                            Console.WriteLine("Autorizado");
                            reader.Close();
                            return Resultado.AUTORIZADO;
                        }
                        else
                        {
                            Console.WriteLine("No Autorizado");
                            reader.Close();
                            return Resultado.NOAUTORIZADO;
                        }
                    }
                    catch
                    {
                        Console.WriteLine("Error: reinstale la aplicacion");
                        return Resultado.ERROR;
                    }
                }
                else
                {
                    Console.WriteLine("Error: reinstale la aplicacion");
                    return Resultado.ERROR;
                }
            }
        }

        /// <summary>
        /// Behaves like RegistrarAplicacion and writes to the same subkey and file. Only the
        /// validate call that is used decides which serial variant the stored key must match.
        /// </summary>
        public Resultado RegistrarAplicacionApp(string claveAcceso)
        {
            bool EscribioArchivo = false;

            try
            {
                StreamWriter file = File.CreateText(nombreArchivo);
                string cuenta = claveAcceso; 
				file.Write(claveAcceso.ToString());
				file.Flush();
				file.Close();
                EscribioArchivo = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al registrar la aplicacion: " + ex.Message);
            }

            try
            {
                RegistryKey aKey = Microsoft.Win32.Registry.LocalMachine;
                RegistryKey subkey = aKey.CreateSubKey(pathEnRegistro + HashCode(nombreAplicacion));
                subkey.SetValue("aid", claveAcceso, Microsoft.Win32.RegistryValueKind.String);

                return Resultado.REGISTRADO;
            }
            catch (System.Security.SecurityException ex)
            {
                return Resultado.ERROR;
            }
            catch (IOException ex)
            {
                return Resultado.ERROR;
            }
            catch (Exception ex)
            {
                if (EscribioArchivo)
                    return Resultado.REGISTRADO;
                else
                    Console.WriteLine("Error al registrar la aplicacion: " + ex.Message);                    
                    return Resultado.ERROR;
            }

        }

    }
}
