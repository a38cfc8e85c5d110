/*
 * Looks up Columna entries in a list by name, ignoring case: one method reports whether any
 * entry's NombreVisible matches, the other returns the first entry whose MappingName matches, or
 * null when none does.
 */
using System;
using System.Collections.Generic;

namespace Calnevik.Framework
{
    public class AdmColumna
    {
        public static bool ExisteColumna(List<Columna> columnas, string nombreVisibleColumna)
        {

            foreach (Columna myRow in columnas)
            {
                if (myRow.NombreVisible.ToLower() == nombreVisibleColumna.ToLower())
                    return true;
            }
            return false;

        }

        public static Columna ObtenerColumnaDeLista(List<Columna> columnas, string nombreMapeoColumna)
        {

            foreach (Columna myRow in columnas)
            {
                // This matches on MappingName, while ExisteColumna compares NombreVisible, so the
                // two can disagree for the same name.
                if (myRow.MappingName.ToLower() == nombreMapeoColumna.ToLower())
                    return myRow;
            }
            return null;

        }
    }
}
