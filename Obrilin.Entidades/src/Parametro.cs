/*
 * Holds one named, language-tagged parameter record: an integer id plus a name, four parameter
 * strings, a language, a description and four value strings. Every property only reads or writes
 * its field, with no checks, and the parameterless constructor leaves all strings null and the id
 * 0.
 */
using System;

namespace Obrilin.Entidades
{
    [Serializable]
	//clase Parametro
	public class Parametro
	{
		public Parametro()
		{
			
		}
		
		/// <summary>
		/// Arguments are positional and eleven of them are strings, so order matters: the four
		/// parameters come before language and description, and the four values come last; swapping
		/// two still compiles without error.
		/// </summary>
		public Parametro(int idParametro,string nombre,string parametro1,string parametro2,string parametro3,string parametro4,string idioma,string descripcion,string valor1,string valor2,string valor3,string valor4)
		{
			
			this.idParametro = idParametro;
			
			this.nombre = nombre;
			
			this.parametro1 = parametro1;
			
			this.parametro2 = parametro2;
			
			this.parametro3 = parametro3;
			
			this.parametro4 = parametro4;
			
			this.idioma = idioma;
			
			this.descripcion = descripcion;
			
			this.valor1 = valor1;
			
			this.valor2 = valor2;
			
			this.valor3 = valor3;
			
			this.valor4 = valor4;
			
		}

		private int idParametro;

		public int IdParametro
		{
			get
			{
				return idParametro;
			}
			set
			{
				idParametro = value;
			}
		}

		private string nombre;
		
		public string Nombre
		{
			get
			{
				return nombre;
			}
			set
			{
				nombre = value;
			}
		}
		
		/// <summary>
		/// Parametro1 to Parametro4 and Valor1 to Valor4 are independent fields; nothing here ties
		/// a parameter to the value with the same number.
		/// </summary>
		private string parametro1;

		public string Parametro1
		{
			get
			{
				return parametro1;
			}
			set
			{
				parametro1 = value;
			}
		}
	
		private string parametro2;

		public string Parametro2
		{
			get
			{
				return parametro2;
			}
			set
			{
				parametro2 = value;
			}
		}
	
		private string parametro3;

		public string Parametro3
		{
			get
			{
				return parametro3;
			}
			set
			{
				parametro3 = value;
			}
		}
	
		private string parametro4;

		public string Parametro4
		{
			get
			{
				return parametro4;
			}
			set
			{
				parametro4 = value;
			}
		}
	
		private string idioma;

		public string Idioma
		{
			get
			{
				return idioma;
			}
			set
			{
				idioma = value;
			}
		}
	
		private string descripcion;

		public string Descripcion
		{
			get
			{
				return descripcion;
			}
			set
			{
				descripcion = value;
			}
		}
	
		private string valor1;

		public string Valor1
		{
			get
			{
				return valor1;
			}
			set
			{
				valor1 = value;
			}
		}
	
		private string valor2;

		public string Valor2
		{
			get
			{
				return valor2;
			}
			set
			{
				valor2 = value;
			}
		}
	
		private string valor3;

		public string Valor3
		{
			get
			{
				return valor3;
			}
			set
			{
				valor3 = value;
			}
		}
	
		private string valor4;

		public string Valor4
		{
			get
			{
				return valor4;
			}
			set
			{
				valor4 = value;
			}
		}
		
	}
}
