// Stand-in for Telerik's RadDateTimePicker and RadSpinEditor, built on Windows Forms: a DateTimePicker that
// writes its date or time the way its Culture does, and a NumericUpDown.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        private CultureInfo culture = CultureInfo.CurrentCulture;
        private DateTimePickerFormat formato = DateTimePickerFormat.Long;

        public CultureInfo Culture
        {
            set
            {
                culture = value;
                Aplicar();
            }
        }

        public new DateTimePickerFormat Format
        {
            set
            {
                formato = value;
                Aplicar();
            }
        }

        // The designer gives the picker its name as text; only a text that reads as a date sets the value.
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime fecha;
                if (DateTime.TryParse(value, culture, DateTimeStyles.None, out fecha)) base.Text = value;
            }
        }

        // The picker always shows a date, so the date standing for "no date" is kept and changes nothing.
        public DateTime NullDate { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Aplicar()
        {
            DateTimeFormatInfo patrones = culture.DateTimeFormat;
            base.Format = DateTimePickerFormat.Custom;
            CustomFormat = formato == DateTimePickerFormat.Time ? patrones.LongTimePattern
                : formato == DateTimePickerFormat.Short ? patrones.ShortDatePattern : patrones.LongDatePattern;
        }
    }

    public class RadSpinEditor : NumericUpDown
    {
        public RadElement RootElement { get; } = new RadElement();

        public bool ShowBorder
        {
            set { BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
        }
    }
}
