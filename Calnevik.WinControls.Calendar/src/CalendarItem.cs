using System;

namespace Calnevik.WinControls.Calendar
{
    /// <summary>
    /// Tarea del calendario, con su horario, nombre, descripción y estado.
    /// </summary>
    public class CalendarItem
    {
        private Calendar calendario;

        public CalendarItem(Calendar calendario)
        {
            this.calendario = calendario;
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Text { get; set; }
        public string Descripcion { get; set; }
        public string Estado { get; set; }
    }
}
