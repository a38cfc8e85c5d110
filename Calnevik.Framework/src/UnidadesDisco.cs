/*
 * Reports a logical disk's size and free space in MB, read from WMI Win32_LogicalDisk, along with
 * its free and used shares as percentages. Each percentage call queries WMI twice, once for Size
 * and once for FreeSpace.
 */
using System;
using System.Management;

namespace Calnevik.Framework
{
   public class UnidadesDisco
   {
       public static decimal ObtenerPorcentajeEspacioLibreEnMB(string unidad)
       {
           decimal porcentaje = 0;
           decimal diskSpace = ObtenerEspacioDiscoEnMB(unidad);
           decimal libre = ObtenerEspacioDisponibleEnMB(unidad);
           // Example: 200 MB total and 50 MB free give 100 / 200 = 0.5, and 0.5 times 50 = 25
           // percent. A size of 0 throws DivideByZeroException.
           porcentaje = 100 / diskSpace;
           porcentaje = libre * porcentaje;

           return porcentaje;
       }

       public static decimal ObtenerPorcentajeEspacioOcupadoEnMB(string unidad)
       {
           decimal porcentaje = 0;
           decimal diskSpace = ObtenerEspacioDiscoEnMB(unidad);
           decimal libre = ObtenerEspacioDisponibleEnMB(unidad);
           porcentaje = 100 / diskSpace;
           porcentaje = libre * porcentaje;

           return (100 - porcentaje);
       }

       public static decimal ObtenerEspacioDisponibleEnMB(string unidad)
       {
           ManagementPath DP = ManagementPath.DefaultPath;// definir nombre de complemento
           // unidad is the drive key, such as "C:". EscaparValorWmi doubles backslashes and
           // escapes single quotes so that the value stays inside the quoted key.
           DP.RelativePath = "Win32_LogicalDisk='" + EscaparValorWmi(unidad) + "'"; //definir path de administración

           ManagementObject disk = new ManagementObject(DP);
           // Dividing bytes by 1024 twice gives MB. A drive that reports no value for the property
           // makes ToString throw.
           decimal unidadesRecibidas = decimal.Parse(disk["FreeSpace"].ToString())/1024;
           decimal KilosDisponibles = (decimal)((decimal)unidadesRecibidas / (decimal)1024);

           return KilosDisponibles;
       }

       public static decimal ObtenerEspacioDiscoEnMB(string unidad)
       {
           ManagementPath DP = ManagementPath.DefaultPath;// definir nombre de complemento
           DP.RelativePath = "Win32_LogicalDisk='" + EscaparValorWmi(unidad) + "'"; //definir path de administración

           ManagementObject disk = new ManagementObject(DP);
           decimal unidadesRecibidas = decimal.Parse(disk["Size"].ToString()) / 1024;
           decimal KilosDisponibles = (decimal)((decimal)unidadesRecibidas / (decimal)1024);
           
           return KilosDisponibles;
       }

       private static string EscaparValorWmi(string valor)
       {
           if (valor == null) return valor;
           return valor.Replace("\\", "\\\\").Replace("'", "\\'");
       }
    }
}
