using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calnevik.WinControls.MessageBoxEx
{
    /// <summary>
    /// Cuadro de mensaje con los botones que se le agregan. Show devuelve el valor del botón presionado,
    /// o el del botón de cancelar (null si no hay) cuando se cierra la ventana sin presionar ninguno.
    /// </summary>
    public class MessageBoxEx
    {
        private List<MessageBoxExButton> botones = new List<MessageBoxExButton>();
        private List<MessageBoxExText> textos = new List<MessageBoxExText>();

        public MessageBoxEx()
        {
        }

        public MessageBoxEx(string text)
        {
            this.Text = text;
        }

        public MessageBoxEx(string text, string caption)
        {
            this.Text = text;
            this.Caption = caption;
        }

        /// <summary>
        /// Título de la ventana
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Mensaje principal
        /// </summary>
        public string Text { get; set; }

        public void AddButton(MessageBoxExButton boton)
        {
            botones.Add(boton);
        }

        public void AddTexto(MessageBoxExText texto)
        {
            textos.Add(texto);
        }

        public string Show()
        {
            return this.Show(null);
        }

        /// <summary>
        /// Muestra el mensaje como ventana modal de owner y devuelve el valor del botón elegido
        /// </summary>
        public string Show(IWin32Window owner)
        {
            string resultado = null;
            using (Form ventana = new Form())
            {
                ventana.Text = this.Caption;
                ventana.FormBorderStyle = FormBorderStyle.FixedDialog;
                ventana.MinimizeBox = false;
                ventana.MaximizeBox = false;
                ventana.ShowInTaskbar = false;
                ventana.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

                FlowLayoutPanel cuerpo = new FlowLayoutPanel();
                cuerpo.FlowDirection = FlowDirection.TopDown;
                // En una sola columna: Mono pasa a otra columna, fuera de la ventana, lo que no cabe.
                cuerpo.WrapContents = false;
                cuerpo.AutoSize = true;
                cuerpo.Padding = new Padding(10);
                cuerpo.Controls.Add(CrearEtiqueta(this.Text, false));
                foreach (MessageBoxExText texto in textos)
                {
                    cuerpo.Controls.Add(CrearEtiqueta(texto.Titulo, true));
                    cuerpo.Controls.Add(CrearEtiqueta(texto.Texto, false));
                }

                FlowLayoutPanel botonera = new FlowLayoutPanel();
                botonera.AutoSize = true;
                // En una sola fila: Mono pasa a otra fila, fuera de la ventana, lo que no cabe en el ancho del texto.
                botonera.WrapContents = false;
                // Sin botones agregados, uno para cerrar el mensaje.
                if (botones.Count == 0) botones.Add(new MessageBoxExButton("Aceptar", null, true));
                foreach (MessageBoxExButton boton in botones)
                {
                    Button btn = new Button();
                    btn.Text = boton.Texto;
                    btn.AutoSize = true;
                    btn.Click += delegate { resultado = boton.Valor; ventana.Close(); };
                    botonera.Controls.Add(btn);
                    if (boton.EsCancelar)
                    {
                        resultado = boton.Valor;
                        ventana.CancelButton = btn;
                    }
                }
                cuerpo.Controls.Add(botonera);
                ventana.Controls.Add(cuerpo);
                ventana.ClientSize = cuerpo.PreferredSize;
                ventana.ShowDialog(owner);
            }
            return resultado;
        }

        private static Label CrearEtiqueta(string texto, bool titulo)
        {
            Label etiqueta = new Label();
            etiqueta.AutoSize = true;
            etiqueta.MaximumSize = new Size(450, 0);
            etiqueta.Margin = new Padding(3, titulo ? 10 : 3, 3, 3);
            etiqueta.Text = texto;
            if (titulo) etiqueta.Font = new Font(etiqueta.Font, FontStyle.Bold);
            return etiqueta;
        }
    }

    /// <summary>
    /// Botón de MessageBoxEx: el texto que muestra y el valor que devuelve Show al presionarlo.
    /// El botón de cancelar responde a Escape y da su valor cuando se cierra la ventana.
    /// </summary>
    public class MessageBoxExButton
    {
        internal readonly string Texto;
        internal readonly string Valor;
        internal readonly bool EsCancelar;

        public MessageBoxExButton(string text, string value, bool isCancel = false)
        {
            this.Texto = text;
            this.Valor = value;
            this.EsCancelar = isCancel;
        }
    }

    /// <summary>
    /// Bloque de texto con título que MessageBoxEx muestra debajo del mensaje
    /// </summary>
    public class MessageBoxExText
    {
        internal readonly string Titulo;
        internal readonly string Texto;

        public MessageBoxExText(string title, string text)
        {
            this.Titulo = title;
            this.Texto = text;
        }
    }
}
