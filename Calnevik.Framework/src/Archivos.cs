/*
 * Writes text or bytes to a file after making sure its folder exists, either under a caller-given
 * folder or under the parent of the executing assembly's folder. Every writer joins folder and
 * name with the platform separator and overwrites any existing file. The working-folder variants
 * return only the relative folder-and-name path, not the absolute one.
 */
using System.IO;
using System.Reflection;

namespace Calnevik.Framework
{
    public class Archivos
    {
        /// <summary>
        /// Returns the full path written. The StreamWriter uses its default UTF-8 encoding, and the
        /// using block disposes it even if Write throws.
        /// </summary>
        public static string CrearArchivo(string folderPath, string fileName, string fileText)
        {
            CrearCarpeta(folderPath);

            string filePath = folderPath + Path.DirectorySeparatorChar + fileName;
            using (StreamWriter sw = new StreamWriter(filePath))
            {
                sw.Write(fileText);
                sw.Flush();
                sw.Close();

            };

            return filePath;
        }

        public static string CrearArchivo(string folderPath, string fileName, byte[] fileEnByte)
        {
            CrearCarpeta(folderPath);

            string filePath = folderPath + Path.DirectorySeparatorChar + fileName;
            File.WriteAllBytes(filePath, fileEnByte);

            return filePath;
        }

        public static string CrearArchivoEnWorkingFolder(string folderPath, string fileName, string fileText)
        {
            // CodeBase is a URI, so the directory name taken from it still carries a file: prefix,
            // which the next line strips.
            string workingFolderPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.ToString());
            workingFolderPath = workingFolderPath.Replace("file:\\", "");
            workingFolderPath = workingFolderPath.Trim();
            // The base is the parent of the assembly's folder, so files land beside that folder,
            // inside folderPath, and not inside the assembly's folder itself.
            string rootPath = Directory.GetParent(workingFolderPath).ToString();
            rootPath = rootPath + Path.DirectorySeparatorChar + folderPath;
            CrearCarpeta(rootPath);

            rootPath = rootPath + Path.DirectorySeparatorChar + fileName;
            using (StreamWriter sw = new StreamWriter(rootPath))
            {
                sw.Write(fileText);
                sw.Flush();
                sw.Close();

            };

            string returnvalue = folderPath + Path.DirectorySeparatorChar + fileName;
            return returnvalue;
        }


        public static string CrearArchivoEnWorkingFolder(string folderPath, string fileName, byte[] fileEnByte)
        {
            string workingFolderPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.ToString());
            workingFolderPath = workingFolderPath.Replace("file:\\", "");
            workingFolderPath = workingFolderPath.Trim();

            string rootPath = Directory.GetParent(workingFolderPath).ToString();
            rootPath = rootPath + Path.DirectorySeparatorChar + folderPath;
            CrearCarpeta(rootPath);

            string fp = rootPath + Path.DirectorySeparatorChar + fileName;
            File.WriteAllBytes(fp, fileEnByte);

            string returnvalue = folderPath + Path.DirectorySeparatorChar + fileName;
            return returnvalue;
        }

        /// <summary>
        /// Creates every missing folder in the chain; an existing one is left alone.
        /// </summary>
        public static void CrearCarpeta(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

        }

        #region obtener extenssion del archivo

        /// <summary>
        /// Returns the text after the last dot, without the dot: "a.tar.gz" gives "gz", while
        /// "nombre" and "archivo." both give "". A null name throws.
        /// </summary>
        public static string ObtenerExtensionDeArchivo(string filename)
        {

          return !filename.Contains(".") ? "" : filename.Substring(filename.LastIndexOf('.') + 1);
            
        }

        #endregion
    }
}
