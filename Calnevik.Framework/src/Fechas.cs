/*
 * Small date helpers that default a missing date, compute age in whole years, and format nullable
 * dates with the current culture's short formats.
 */
using System;

namespace Calnevik.Framework
{
    public class Fechas
    {
        public static DateTime DateOrToday(DateTime? date)
        {
            // Returns the local current date and time, not midnight.
            if (!date.HasValue) return DateTime.Now;
            else return date.Value;
        }

        /// <summary>
        /// Subtracts the years, then one more if the birthday has not yet come this year. Born on
        /// month 3 day 15 and measured 24 years later on month 3 day 14, the result is 23.
        /// </summary>
        public static int CalcularEdad(DateTime cumple, DateTime now)
        {
            var edad = now.Year - cumple.Year;

            if (now.Month < cumple.Month || (now.Month == cumple.Month && now.Day < cumple.Day))
                edad--;

            return edad;
        }
        public static string DateToString(DateTime? date)
        {
            if (!date.HasValue) return string.Empty;
            else
            {
                return ( date.Value.ToShortDateString());
            }
        }

        public static string TimeToString(DateTime? date)
        {
            if (!date.HasValue) return string.Empty;
            else
            {
                return (date.Value.ToShortTimeString());
            }
        }

    }
}
