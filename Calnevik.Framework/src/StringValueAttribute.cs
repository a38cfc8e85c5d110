using System;

namespace Calnevik.Framework
{
    /// <summary>
    /// Texto asociado a un miembro de una enumeración; Enumeraciones.ObtenerString lo lee.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        private string value;

        public StringValueAttribute(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get { return value; }
        }
    }
}
