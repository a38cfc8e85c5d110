/*
 * Supplies fixed application-wide values: sentinels for missing dates and numbers, the application
 * name, a shared operative flag and a ladder of size constants.
 */
using System;

namespace Parametros
{
    public class ValoresGenerales
    {
        readonly static DateTime _dateTimeNull;
        public static string DateTimeNull
        {
            get
            {
                // Returns DateTime.MinValue converted to text through Visual Basic conversion, so
                // callers compare against a string, not a DateTime.
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DateTime.MinValue);
            }
        }

        /// <summary>
        /// EnteroNulo and DoubleNulo both use -1 to mark a missing number, so -1 cannot also serve
        /// as a real value there.
        /// </summary>
        const int _IntNull = -1;
        public static int EnteroNulo
        {
            get
            {
                return _IntNull;
            }
        }

        const double _doubleNull = -1;
        public static double DoubleNulo
        {
            get
            {
                return _doubleNull;
            }
        }

        const string _nombreAplicacion = "Obrilin";
        public static string NombreAplicacion
        {
            get
            {
                return _nombreAplicacion;
            }
        }

        /// <summary>
        /// Mutable process-wide flag, false until some caller sets gOperativo.
        /// </summary>
        static bool mOperativo = false;
        public static bool gOperativo
        {
            get { return ValoresGenerales.mOperativo; }
            set { ValoresGenerales.mOperativo = value; }
        }

        /// <summary>
        /// Size constants grow 50, 90, 150, 220, 300 from cChica to cGrande, each exposed
        /// read-only.
        /// </summary>
        const int _Cchica = 50;
        public static int cChica
        {
            get { return _Cchica; }
        }

        const int _CIntermedia = 90;
        public static int cIntermedia
        {
            get { return _CIntermedia; }
        }

        const int _Cmediana = 150;
        public static int cMediana
        {
            get { return _Cmediana; }
        }

        const int _Csemigrande = 220;
        public static int cSemigrande
        {
            get { return _Csemigrande; }
        }

        const int _Cgrande = 300;
        public static int cGrande
        {
            get { return _Cgrande; }
        }
    }
}
