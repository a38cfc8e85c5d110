using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Calnevik.WinControls
{
    /// <summary>
    /// Formulario cuyo cuerpo se pinta con un degradado vertical de BodyBackColor a BodyForeColor
    /// </summary>
    public class CalnevikSoftForm : Form
    {
        private Color colorFondoCuerpo = SystemColors.Control;
        private Color colorFrenteCuerpo = SystemColors.Control;

        /// <summary>
        /// Constructor del formulario, que se vuelve a pintar entero al cambiar de tamaño
        /// </summary>
        public CalnevikSoftForm()
        {
            this.ResizeRedraw = true;
        }

        /// <summary>
        /// Color de la parte superior del cuerpo
        /// </summary>
        public Color BodyBackColor
        {
            get { return colorFondoCuerpo; }
            set { colorFondoCuerpo = value; this.Invalidate(); }
        }

        /// <summary>
        /// Color de la parte inferior del cuerpo
        /// </summary>
        public Color BodyForeColor
        {
            get { return colorFrenteCuerpo; }
            set { colorFrenteCuerpo = value; this.Invalidate(); }
        }

        /// <summary>
        /// Un formulario modal que se cerró suelta a su dueño y a las ventanas que son suyas. El programa no
        /// libera sus diálogos (lee sus campos después de ShowDialog), y bajo Mono cada MessageBox mostrado
        /// mientras el diálogo estaba activo deja una ventana oculta cuyo dueño es el diálogo. El finalizador
        /// de una ventana que todavía tiene dueño se la quita al dueño desde el hilo del finalizador, lo que
        /// acomoda al dueño con una fuente que puede estar ya finalizada y termina el programa.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (!this.Modal) return;
            this.Owner = null;
            foreach (Form propia in this.OwnedForms) propia.Owner = null;
        }

        /// <summary>
        /// Pinta el degradado del cuerpo; un formulario sin área cliente (minimizado) no pinta nada
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.ClientRectangle.Width == 0 || this.ClientRectangle.Height == 0) return;
            using (LinearGradientBrush pincel = new LinearGradientBrush(this.ClientRectangle, colorFondoCuerpo, colorFrenteCuerpo, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(pincel, this.ClientRectangle);
            }
        }
    }
}
