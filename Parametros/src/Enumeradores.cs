/*
 * Groups nested enumerations for toolbar buttons, interfaces, comparison operators and edit
 * states, used as Enumeradores.eBotones and the like.
 */
namespace Parametros
{
    public class Enumeradores
    {
        public enum eBotones
        {
            Nuevo = 0,
            Cancelar,
            Guardar,
            Eliminar,
            /// <summary>
            /// Explicit values leave 4, 6 and 7 unused; Primero restarts at 8, so Ultimo is 9 and
            /// Reportes ends at 18.
            /// </summary>
            Procesar = 5,
            Primero = 8,
            Ultimo,
            Anterior,
            Proximo,
            Buscar,
            Filtrar,
            SFiltrar,
            Ordenar,
            Imprimir,
            Aceptar,
            Reportes
        }

        public enum eInterfases
        {
            /// <summary>
            /// Members count up from 0, so MIC is 8 and REFACTURACION 9.
            /// </summary>
            DGR = 0,
            GIRE,
            SISGEDEU,
            SIAG,
            FACTURA_FLEXIBLE,
            HISTORICOS,
            OPERADORES_PRESTADORES,
            ARCHIVO_CABECERA,
            MIC,
            REFACTURACION
        }

        public enum eOperadores
        {
            Menor = 0,
            MenorIgual,
            Mayor,
            MayorIgual,
            Igual,
            Distinto
        }

        public enum eEstados
        {
            sInactive = 0,
            rOnly,
            sInsert
        }
    }
}
