using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calnevik.WinControls
{
    /// <summary>
    /// Botón que muestra una imagen distinta según su estado: normal, con el mouse encima,
    /// presionado, con el foco o deshabilitado. Un estado sin imagen muestra ImageNormal.
    /// </summary>
    public class CalnevikButton : Button
    {
        #region Propiedades
        private Image imagenNormal;
        private Image imagenMouseOver;
        private Image imagenPresionado;
        private Image imagenFoco;
        private Image imagenInactivo;
        private bool mouseEncima;
        private bool presionado;

        public Image ImageNormal { get { return imagenNormal; } set { imagenNormal = value; ActualizarImagen(); } }
        public Image ImageMouseOver { get { return imagenMouseOver; } set { imagenMouseOver = value; ActualizarImagen(); } }
        public Image ImagePressed { get { return imagenPresionado; } set { imagenPresionado = value; ActualizarImagen(); } }
        public Image ImageFocused { get { return imagenFoco; } set { imagenFoco = value; ActualizarImagen(); } }
        public Image ImageInactive { get { return imagenInactivo; } set { imagenInactivo = value; ActualizarImagen(); } }

        // Bordes, sombras y foco que fija el diseñador; el botón se dibuja con el estilo estándar
        public Color BorderColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public Color InnerBorderColor_Focus { get; set; }
        public Color InnerBorderColor_MouseOver { get; set; }
        public Color ImageBorderColor { get; set; }
        public bool ImageBorderEnabled { get; set; }
        public bool ImageDropShadow { get; set; }
        public bool TextDropShadow { get; set; }
        public bool FocusRectangleEnabled { get; set; }
        public bool OffsetPressedContent { get; set; }
        public bool StretchImage { get; set; }
        #endregion

        /// <summary>
        /// El escalado automático del formulario mueve y escala el botón como a cualquier control, pero
        /// no achica su alto, que sin su alto de diseño deja de mostrar el texto
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            int alto = this.Height;
            base.ScaleControl(factor, specified);
            if (factor.Height < 1f) this.Height = alto;
        }

        #region Estados
        /// <summary>
        /// Pone en Image la imagen del estado actual
        /// </summary>
        private void ActualizarImagen()
        {
            Image imagen = null;
            if (!this.Enabled) imagen = imagenInactivo;
            else if (presionado) imagen = imagenPresionado;
            else if (mouseEncima) imagen = imagenMouseOver;
            else if (this.Focused) imagen = imagenFoco;
            this.Image = imagen ?? imagenNormal;
        }

        protected override void OnMouseEnter(EventArgs e) { mouseEncima = true; ActualizarImagen(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { mouseEncima = false; ActualizarImagen(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { presionado = true; ActualizarImagen(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { presionado = false; ActualizarImagen(); base.OnMouseUp(e); }
        protected override void OnGotFocus(EventArgs e) { ActualizarImagen(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { ActualizarImagen(); base.OnLostFocus(e); }
        protected override void OnEnabledChanged(EventArgs e) { ActualizarImagen(); base.OnEnabledChanged(e); }
        #endregion
    }
}
