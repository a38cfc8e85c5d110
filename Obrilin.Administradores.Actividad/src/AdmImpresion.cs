using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using Calnevik.Exceptions;
using Obrilin.Exceptions;
using System.IO;
using System.Diagnostics;

namespace Obrilin.Administradores.Actividad
{
    public class AdmImpresion
    {
        public static void Imprimir()
        {
            try
            {      
                //Creamos el documento con el tamaño de pagina tradicional
                Document doc = new Document();
                //Indicamos donde vamos a guardar el documento
                string strFilename = @"d:\devjoker.pdf";
                // The FileStream is handed to the writer and closed by doc.Close(); if an
                // exception occurs before that, the file handle stays open and the file stays
                // locked.
                PdfWriter.GetInstance(doc, new FileStream(strFilename, FileMode.Create));
                //Abrimos el documento
                doc.Open();
                //creando contenido a agregar
                doc.Add(new Paragraph("Este es mi primer PDF al vuelo"));
                //Cerramos el documento
                doc.Close();
                //agregar la propiedad Start del process nos permite igualmente ejecutar programas que se encuentran en nuestro equipo 
                System.Diagnostics.Process pr = System.Diagnostics.Process.Start(strFilename);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros();
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {

                // Any other failure, including IO or viewer-launch errors, is wrapped as a
                // technical error keeping the original as inner exception.
                ObrilinTechException exX = new ObrilinTechException("Error al Imprimir", CalnevikTechException.TipoError.ERROR, ex);
                exX.AgregarValorParametros();
                throw exX;
            }


        }
    }
}
