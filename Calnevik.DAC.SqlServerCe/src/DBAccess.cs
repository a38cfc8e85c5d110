/*
 * Runs SQL Server Compact commands for the DataAccess base: named queries become literal SQL text
 * via XmlHelper, using the XML file at PathXmlSP and the parameters in _params, while
 * EjecutarScript runs the caller's text. Each method captures any exception, then in finally
 * disposes the command, closes the connection when _closeConn is set, and rethrows, so cleanup
 * happens before the error reaches the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Collections.Specialized;
using Calnevik.Framework;

namespace Calnevik.DAC.SqlServerCe
{
	internal class DBAccess : DataAccess
	{
		public DBAccess(string connStr) : base(connStr) {
		}

		public DBAccess(NameValueCollection connParams) : base(connParams) {
		}

		public DBAccess() {
		}

		#region Métodos

		public override object EjecutarScalar(string name) {
			SqlCeCommand cmd = null;
			Exception error = null;
			object valor = null;
			try 
			{
				CheckDisposed();
				this.openConnection();
				// Parameter values are written into the text rather than bound, which is why the
				// command type is Text even for a stored procedure name.
				cmd = this.createCommand(XmlHelper.GenerarConsultaSQL(this.PathXmlSP, name, ObtenerListaParametros()), CommandType.Text);
				// Returns the first column of the first row, or null when the query returns no
				// rows.
				valor = cmd.ExecuteScalar();
			}
			catch(Exception e) 
			{
				error = e;
			}
			finally 
			{
				if(cmd != null) cmd.Dispose();
				if(this._closeConn) this._connection.Close();
				if(error != null) throw error;
			}
			return valor;
		}

		public override int EjecutarNonQuery(string name) {
			Exception error = null;
			SqlCeCommand cmd = null;
			int res = 0;
			try 
			{
				CheckDisposed();
				this.openConnection();
				cmd = this.createCommand(XmlHelper.GenerarConsultaSQL(this.PathXmlSP, name, ObtenerListaParametros()), CommandType.Text);
				res = cmd.ExecuteNonQuery();
			}
			catch(Exception e) 
			{
				error = e;
			}
			finally 
			{
				if(cmd != null) cmd.Dispose();
				if(this._closeConn) this._connection.Close();
				if(error != null) throw error;
			}
			return res;
		}
        
        public override DataSet EjecutarStored(string name) 
		{
			Exception error = null;
			SqlCeCommand cmd = null;
			DataSet result = new DataSet();
			try 
			{
				CheckDisposed();
				this.openConnection();
				cmd = this.createCommand(XmlHelper.GenerarConsultaSQL(this.PathXmlSP, name, ObtenerListaParametros()), CommandType.Text);
				IDbDataAdapter adapter = new SqlCeDataAdapter();
				adapter.SelectCommand = cmd;
				// Fill adds one table to the DataSet for each result set the command returns.
				adapter.Fill(result);
			}
			catch(Exception e) 
			{
				error = e;
			}
			finally 
			{
				if(cmd != null) cmd.Dispose();
				if(this._closeConn) this._connection.Close();
				if(error != null) throw error;
			}
			return result;
		}
		
		public override DataSet EjecutarScript(string script) 
		{
			Exception error = null;
			SqlCeCommand cmd = null;
			DataSet result = new DataSet();
			try 
			{
				CheckDisposed();
				this.openConnection();
				// The script is sent without any XML lookup or XmlHelper substitution.
				cmd = this.createCommand(script, CommandType.Text);
				IDbDataAdapter adapter = new SqlCeDataAdapter();
				adapter.SelectCommand = cmd;
				adapter.Fill(result);
			}
			catch(Exception e) 
			{
				error = e;
			}
			finally 
			{
				if(cmd != null) cmd.Dispose();
				if(this._closeConn) this._connection.Close();
				if(error != null) throw error;
			}
			return result;
		}

		public override DataSet EjecutarSPfromXML(string nombreSP)
		{
			Exception error = null;
			SqlCeCommand cmd = null;
            DataSet result = new DataSet();
			try 
			{
				CheckDisposed();
				this.openConnection();
                
                List<Parametro> listaParametros = ObtenerListaParametros();

                // Only this method and EjecutarInsertSPfromXML check for an empty PathXmlSP,
                // naming TagPathSP in the message; the other named-query methods pass the path
                // straight to XmlHelper.
                if (this.PathXmlSP == string.Empty) throw new Exception("No se cargó la ruta del archivo xml de Stored Procedures: el mismo lo puede almacenaren el archivo Config en el tag " + this.TagPathSP);

                string sqlProcedure = XmlHelper.GenerarConsultaSQL(this.PathXmlSP, nombreSP, listaParametros);
                                
                cmd = this.createCommand(sqlProcedure, CommandType.Text);
				IDbDataAdapter adapter = new SqlCeDataAdapter();
				adapter.SelectCommand = cmd;
				adapter.Fill(result);
			}
			catch(Exception e) 
			{
				error = e;
			}
			finally 
			{
				if(cmd != null) cmd.Dispose();
				if(this._closeConn) this._connection.Close();
				if(error != null) throw error;
			}
			return result;
		}

        public override object EjecutarInsertSPfromXML(string nombreSP)
        {
            Exception error = null;
            SqlCeCommand cmd = null;
            object result = new object();
            try
            {
                CheckDisposed();
                this.openConnection();

                List<Parametro> listaParametros = ObtenerListaParametros();

                if (this.PathXmlSP == string.Empty) throw new Exception("No se cargó la ruta del archivo xml de Stored Procedures: el mismo lo puede almacenaren el archivo Config en el tag " + this.TagPathSP);

                string sqlProcedure = XmlHelper.GenerarConsultaSQL(this.PathXmlSP, nombreSP, listaParametros);

                cmd = this.createCommand(sqlProcedure, CommandType.Text);
                // The affected-row count stored here is overwritten below; the method returns the
                // identity value instead.
                result = cmd.ExecuteNonQuery();

                // Called before the second command is created, so that command is built after the
                // insert's parameters are removed.
                this.removeParams();

                // @@IDENTITY on the same open connection yields the last identity value generated
                // there; it comes back as an object and is DBNull when no identity value was
                // generated.
                string sqlCnsPkId = "Select @@IDENTITY ";

                SqlCeCommand cmdPk = this.createCommand(sqlCnsPkId, CommandType.Text);
                result = cmdPk.ExecuteScalar();
            }
            catch (Exception e)
            {
                error = e;
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
                if (this._closeConn) this._connection.Close();
                if (error != null) throw error;
            }
            return result;
        }
		
		#endregion

        #region Metodos Privados
        
        /// <summary>
        /// Converts each SqlCeParameter into a Parametro carrying its DbType name as text
        /// (DbType.DateTime becomes "DateTime"), which ParsearSQL compares against DATE, DATETIME
        /// and BINARY; a null _params yields an empty list.
        /// </summary>
        private List<Calnevik.Framework.Parametro> ObtenerListaParametros()
        {
            List<Calnevik.Framework.Parametro> listaParametros = new List<Calnevik.Framework.Parametro>();
            if (this._params == null) return listaParametros;
            foreach (SqlCeParameter param in this._params)
            {
                listaParametros.Add(new Parametro(param.ParameterName, param.Value, param.DbType.ToString()));
            }
            return listaParametros;
        }
        #endregion
    }
}
