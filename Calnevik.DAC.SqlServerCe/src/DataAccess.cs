/*
 * Wraps a SQL Server Compact connection behind IDbConnection, building its connection string from
 * application settings and optionally replacing the password with one decoded by
 * Helper.Desencriptar. A shared list of SqlCeParameter objects is filled by CrearParam, attached
 * to every command that createCommand builds, and read back through the typed get*Param methods.
 * createTransaction opens the connection and suspends the close-after-use flag; commitTransaction
 * or rollbackTransaction then dispose the transaction and restore that flag. Derived classes
 * supply the abstract Ejecutar methods that run the actual commands. Dispose releases the
 * transaction before the connection, at most once per instance.
 */
using System;
using System.Data;
using System.Collections;
using System.Configuration;
using System.Collections.Specialized;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;

namespace Calnevik.DAC.SqlServerCe
{
  /// <summary></summary>
  public abstract class DataAccess : IDbConnection
  {
    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected SqlCeConnection _connection = null;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected SqlCeTransaction _transaction = null;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected bool _disposed = false;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected bool _closeConn = true;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected bool _closeConnBack = true;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected ArrayList _params = null;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected int _timeout = 0;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected int _initialLongFetchSize = 0;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected int _initialLOBFetchSize = 0;

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected int _fetchSize = 0;

    /// <summary></summary>
    private string tagStringConexionUsuario = "CalnevikSqlServerCeUser";

    /// <summary></summary>
    private string tagStringConexionPass = "CalnevikSqlServerCePassword";

    /// <summary></summary>
    private string tagStringConexion = "CalnevikSqlServerCeConnString";

    /// <summary></summary>
    private string tagPathSP = "CalnevikPathSP";

    /// <summary></summary>
    public DataAccess(string connStr)
    {
      // Only the optional AppSettings suffix from createConnection is added to connStr, and the
      // connection is left closed.
      createConnection(connStr);
    }

    /// <summary></summary>
    public DataAccess(NameValueCollection connParams)
    {
      string connStr = null;
      // Field initializers run before this body, so the default setting keys are used here;
      // assigning TagStringConexion afterwards does not rebuild the connection string.
      connStr = armarConnectionString();
      createConnection(connStr);
    }

    /// <summary></summary>
    public DataAccess()
    {
      NameValueCollection connParams = null;
      string connStr = null;
      // Same path as above: armarConnectionString throws when no setting exists under the
      // TagStringConexion key.
      connStr = armarConnectionString();
      createConnection(connStr);
    }

    /// <summary></summary>
    public void Dispose()
    {
      // Cleans up the managed state and then suppresses the finalizer, since the transaction and
      // connection are already released.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary></summary>
    ~DataAccess()
    {
      // The finalizer passes false, so _params is left alone while the transaction and connection
      // are still disposed.
      Dispose(false);
    }

    /// <summary>
    /// The _disposed guard makes repeated calls no-ops. Any exception raised while disposing is
    /// swallowed, and _disposed is then left false, so a later call tries again.
    /// </summary>
    private void Dispose(bool disposing)
    {
      try
      {
        if (!_disposed)
        {
          if (disposing)
          {
            _params = null;
          }
          // The transaction is released before the connection it runs on.
          if (_transaction != null)
          {
            freeTransaction();
          }
          if (_connection != null)
          {
            _connection.Dispose();
            _connection = null;
          }
          // Set last, so from here on CheckDisposed throws ObjectDisposedException.
          _disposed = true;
        }
      }
      catch { }
    }

    /// <summary></summary>
    protected void CheckDisposed()
    {
      // Called at the start of the transaction and parameter methods, but not by createCommand or
      // the IDbConnection members.
      if (_disposed) throw new ObjectDisposedException("DataAccess");
    }

    /// <summary></summary>
    public bool CloseConnection
    {
      // When true, restoreConnectionState closes the connection after a transaction ends.
      // createTransaction saves this value and clears it while the transaction lasts.
      get { return _closeConn; }
      set { _closeConn = value; }
    }

    /// <summary></summary>
    public int Timeout
    {
      // Applied to commands only when it is greater than zero, so 0 keeps the provider's default
      // CommandTimeout.
      get { return _timeout; }
      set { _timeout = value; }
    }

    /// <summary></summary>
    public int InitiaLongFetchSize
    {
      get { return _initialLongFetchSize; }
      set { _initialLongFetchSize = value; }
    }

    /// <summary></summary>
    public int InitiaLOBFetchSize
    {
      get { return _initialLOBFetchSize; }
      set { _initialLOBFetchSize = value; }
    }

    /// <summary></summary>
    public int FetchSize
    {
      get { return _fetchSize; }
      set { _fetchSize = value; }
    }

    /// <summary></summary>
    public string TagStringConexionUsuario
    {
      get { return tagStringConexionUsuario; }
      set { tagStringConexionUsuario = value; }
    }

    /// <summary></summary>
    public string TagStringConexionPass
    {
      get { return tagStringConexionPass; }
      set { tagStringConexionPass = value; }
    }

    /// <summary></summary>
    public string TagStringConexion
    {
      // Read by armarConnectionString only during construction.
      get { return tagStringConexion; }
      set { tagStringConexion = value; }
    }

    /// <summary></summary>
    public string TagPathSP
    {
      get { return tagPathSP; }
      set { tagPathSP = value; }
    }

    /// <summary></summary>
    public string PathXmlSP
    {
      get
      {
        // The setting is looked up on every read, so a change to TagPathSP takes effect on the
        // next access.
        if (ConfigurationManager.AppSettings[TagPathSP] != null)
        {
          string path = ConfigurationManager.AppSettings[TagPathSP];
          // A value starting with a backslash is made relative to the working directory: "\sp.xml"
          // with "C:\app" gives "C:\app\sp.xml". An empty setting value makes path[0] throw
          // IndexOutOfRangeException.
          if (path[0].ToString() == "\\")
          {
            path = Directory.GetCurrentDirectory() + path;
          }

          return path;
        }

        // A missing key yields an empty string, not null.
        return string.Empty;
      }
    }

    /// <summary></summary>
    public void createTransaction()
    {
      // Defaults to ReadCommitted isolation.
      createTransaction(IsolationLevel.ReadCommitted);
    }

    /// <summary></summary>
    public void createTransaction(IsolationLevel nivel)
    {
      try
      {
        CheckDisposed();
        // BeginTransaction needs an open connection, so the connection is opened first.
        openConnection();
        // The caller's CloseConnection value is saved and then cleared, so the connection stays
        // open until the transaction ends; restoreConnectionState puts the saved value back.
        _closeConnBack = _closeConn;
        _closeConn = false;
        _transaction = _connection.BeginTransaction(nivel);
      }
      catch (Exception ex)
      {
        // If openConnection threw, _closeConnBack still holds its earlier value (initially true),
        // and that value becomes _closeConn and can close the connection.
        _transaction = null;
        restoreConnectionState();
        throw ex;
      }
    }

    /// <summary></summary>
    public void commitTransaction()
    {
      Exception error = null;

      // With no active transaction this is a no-op, and the connection state is left untouched.
      if (_transaction == null) return;
      try
      {
        CheckDisposed();
        _transaction.Commit();
      }
      catch (Exception ex)
      {
        // The error is held so that the finally block always disposes the transaction and restores
        // the close flag before rethrowing.
        error = ex;
      }
      finally
      {
        freeTransaction();
        restoreConnectionState();
        if (error != null) throw error;
      }
    }

    /// <summary></summary>
    public void rollbackTransaction()
    {
      Exception error = null;

      // Mirrors commitTransaction: without a transaction nothing happens, and cleanup runs even
      // when Rollback fails.
      if (_transaction == null) return;
      try
      {
        CheckDisposed();
        _transaction.Rollback();
      }
      catch (Exception ex)
      {
        error = ex;
      }
      finally
      {
        freeTransaction();
        restoreConnectionState();
        if (error != null) throw error;
      }
    }

    private void freeTransaction()
    {
      // Callers check _transaction for null first. Setting it to null marks "no transaction" for
      // createCommand and for later commit and rollback calls.
      _transaction.Dispose();
      _transaction = null;
    }

    /// <summary></summary>
    public void CrearParam(string nombre, CalnevikDbType tipo, int tam,
      ParameterDirection direccion, Object valor)
    {
      CheckDisposed();

      // The list is created lazily; removeParams sets it back to null.
      if (_params == null) _params = new ArrayList();
      SqlCeParameter param = new SqlCeParameter();
      param.ParameterName = nombre;
      // The numeric value of tipo is taken as a DbType, so CalnevikDbType members must line up with
      // DbType values.
      param.DbType = (DbType)tipo;
      // A size of zero or less leaves Size unset.
      if (tam > 0) param.Size = tam;
      param.Direction = direccion;
      // Only an Output parameter with a null valor skips the assignment; in every other case valor
      // is assigned, including null for Input.
      if (!(direccion == ParameterDirection.Output && valor == null)) param.Value = valor;
      _params.Add(param);
    }

    /// <summary></summary>
    public Object getParam(string nombre)
    {
      CheckDisposed();

      SqlCeParameter param = null;
      // A linear scan returns the first exact, case-sensitive ParameterName match, so "@Id" does
      // not match "@id". No match returns null, which looks the same as a parameter whose value is
      // null. If no parameter was ever created, _params is null and the foreach throws
      // NullReferenceException.
      foreach (SqlCeParameter param_loopVariable in _params)
      {
        param = param_loopVariable;
        if (param.ParameterName.Equals(nombre)) return param.Value;
      }
      return null;
    }

    /// <summary></summary>
    public Object getParam(Int32 indice)
    {
      CheckDisposed();

      // The index follows CrearParam order and shifts down when removeParam removes an earlier
      // entry.
      return ((SqlCeParameter)_params[indice]).Value;
    }

    /// <summary></summary>
    public Boolean getBoolParam(Int32 indice)
    {
      // Every typed getter goes through getParam and Convert. A null value converts to the type's
      // default, so Convert.ToBoolean(null) gives false and Convert.ToInt32(null) gives 0.
      return Convert.ToBoolean(getParam(indice));
    }

    /// <summary></summary>
    public Boolean getBoolParam(string nombre)
    {
      return Convert.ToBoolean(getParam(nombre));
    }

    /// <summary></summary>
    public Byte getByteParam(Int32 indice)
    {
      return Convert.ToByte(getParam(indice));
    }

    /// <summary></summary>
    public Byte getByteParam(string nombre)
    {
      return Convert.ToByte(getParam(nombre));
    }

    /// <summary></summary>
    public Char getCharParam(Int32 indice)
    {
      return Convert.ToChar(getParam(indice));
    }

    /// <summary></summary>
    public Char getCharParam(string nombre)
    {
      return Convert.ToChar(getParam(nombre));
    }

    /// <summary></summary>
    public DateTime getDateTimeParam(Int32 indice)
    {
      // A null value gives DateTime.MinValue. String values are parsed with the current culture,
      // while the overloads taking a provider use the given one.
      return Convert.ToDateTime(getParam(indice));
    }

    /// <summary></summary>
    public DateTime getDateTimeParam(string nombre)
    {
      return Convert.ToDateTime(getParam(nombre));
    }

    /// <summary></summary>
    public DateTime getDateTimeParam(Int32 indice, IFormatProvider provider)
    {
      return Convert.ToDateTime(getParam(indice), provider);
    }

    /// <summary></summary>
    public DateTime getDateTimeParam(string nombre, IFormatProvider provider)
    {
      return Convert.ToDateTime(getParam(nombre), provider);
    }

    /// <summary></summary>
    public Decimal getDecimalParam(Int32 indice)
    {
      return Convert.ToDecimal(getParam(indice));
    }

    /// <summary></summary>
    public Decimal getDecimalParam(string nombre)
    {
      return Convert.ToDecimal(getParam(nombre));
    }

    /// <summary></summary>
    public Double getDoubleParam(Int32 indice)
    {
      return Convert.ToDouble(getParam(indice));
    }

    /// <summary></summary>
    public Double getDoubleParam(string nombre)
    {
      return Convert.ToDouble(getParam(nombre));
    }

    /// <summary></summary>
    public Int16 getShortParam(Int32 indice)
    {
      return Convert.ToInt16(getParam(indice));
    }

    /// <summary></summary>
    public Int16 getShortParam(string nombre)
    {
      return Convert.ToInt16(getParam(nombre));
    }

    /// <summary></summary>
    public Int32 getIntParam(Int32 indice)
    {
      return Convert.ToInt32(getParam(indice));
    }

    /// <summary></summary>
    public Int32 getIntParam(string nombre)
    {
      return Convert.ToInt32(getParam(nombre));
    }

    /// <summary></summary>
    public Int64 getLongParam(Int32 indice)
    {
      return Convert.ToInt64(getParam(indice));
    }

    /// <summary></summary>
    public Int64 getLongParam(string nombre)
    {
      return Convert.ToInt64(getParam(nombre));
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    public sbyte getSByteParam(Int32 indice)
    {
      return Convert.ToSByte(getParam(indice));
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    public sbyte getSByteParam(string nombre)
    {
      return Convert.ToSByte(getParam(nombre));
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    public sbyte getSByteParam(Int32 indice, Int32 fromBase)
    {
      // The value is turned into text and parsed in base fromBase (2, 8, 10 or 16). "7F" in base
      // 16 gives 127, and "11111111" in base 2 gives -1 as two's complement. A null value makes
      // ToString throw NullReferenceException.
      return Convert.ToSByte(getParam(indice).ToString(), fromBase);
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    public sbyte getSByteParam(string nombre, Int32 fromBase)
    {
      return Convert.ToSByte(getParam(nombre).ToString(), fromBase);
    }

    /// <summary></summary>
    public Single getFloatParam(Int32 indice)
    {
      return Convert.ToSingle(getParam(indice));
    }

    /// <summary></summary>
    public Single getFloatParam(string nombre)
    {
      return Convert.ToSingle(getParam(nombre));
    }

    /// <summary></summary>
    public String getStringParam(Int32 indice)
    {
      // A null value gives an empty string, not null.
      return Convert.ToString(getParam(indice));
    }

    /// <summary></summary>
    public String getStringParam(string nombre)
    {
      return Convert.ToString(getParam(nombre));
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    public UInt16 getUshortParam(Int32 indice)
    {
      return Convert.ToUInt16(getParam(indice));
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    public UInt16 getUshortParam(string nombre)
    {
      return Convert.ToUInt16(getParam(nombre));
    }

    /// <summary></summary>
    public void removeParams()
    {
      CheckDisposed();
      if (_params == null) return;
      // The list is cleared and then set to null, so the next CrearParam starts a fresh list and
      // createCommand attaches nothing.
      _params.Clear();
      _params = null;
    }

    /// <summary></summary>
    public void removeParam(string nombre)
    {
      CheckDisposed();

      SqlCeParameter param = null;
      if (_params == null) return;
      // Only the first match is removed. The break also ends the enumeration, which would
      // otherwise fail once the ArrayList changed beneath it.
      foreach (SqlCeParameter param_loopVariable in _params)
      {
        param = param_loopVariable;
        if (param.ParameterName.Equals(nombre))
        {
          _params.Remove(param);
          break;
        }
      }
    }

    /// <summary></summary>
    public void removeParam(Int32 indice)
    {
      CheckDisposed();
      if (_params == null) return;
      // Later parameters shift down by one, which changes the indices used by getParam(Int32).
      _params.RemoveAt(indice);
    }

    /// <summary></summary>
    protected void createConnection(string strconn)
    {
      string aditionalInfo = "";

      // The setting is appended with no separator added, so "Data Source=a.sdf" plus ";Max
      // Database Size=256" gives "Data Source=a.sdf;Max Database Size=256".
      if (ConfigurationManager.AppSettings["AdditionalConnectionInformacion"] != null)
        aditionalInfo = ConfigurationManager.AppSettings["AdditionalConnectionInformacion"];

      _connection = new SqlCeConnection();
      // The connection is only created here; openConnection opens it later.
      _connection.ConnectionString = strconn + aditionalInfo;
    }

    /// <summary></summary>
    [System.CLSCompliant(false)]
    protected SqlCeCommand createCommand(string text, CommandType tipo)
    {
      SqlCeCommand cmd = new SqlCeCommand();
      SqlCeParameter param = null;

      cmd.Connection = _connection;
      if (_transaction != null)
      {
        // If assigning the transaction throws, the command goes on with no transaction instead of
        // failing.
        try
        {
          cmd.Transaction = _transaction;
        }
        catch (Exception)
        {
          cmd.Transaction = null;
        }
      }

      cmd.CommandText = text;
      cmd.CommandType = tipo;
      if (_timeout > 0) cmd.CommandTimeout = _timeout;
      if (_params != null)
      {
        // Every stored parameter is attached in CrearParam order, so a call needing a different
        // set must remove or replace parameters first.
        foreach (SqlCeParameter param_loopVariable in _params)
        {
          param = param_loopVariable;
          cmd.Parameters.Add(param);
        }
      }

      return cmd;
    }

    /// <summary></summary>
    protected void openConnection()
    {
      // Open is called only when the state is not Open, so repeated calls on an open connection do
      // nothing.
      if (_connection.State != ConnectionState.Open) _connection.Open();
    }

    private void restoreConnectionState()
    {
      _closeConn = _closeConnBack;
      // Closes the connection only when the restored flag is true; otherwise it stays open for
      // further use.
      if (_closeConn) _connection.Close();
    }

    private string armarConnectionString()
    {
      string ConnString = string.Empty;

      //conecting string
      if (ConfigurationManager.AppSettings[TagStringConexion] == null)
        throw new Exception("No se encontró el ConnectionString, debe ingresar el tag: " + TagStringConexion);

      ConnString = ConfigurationManager.AppSettings[TagStringConexion];
      // The raw setting is parsed into an object whose Password can be replaced before the string
      // is rebuilt through its ConnectionString.
      Calnevik.Framework.SqlConnectionString sqlConnString = new Calnevik.Framework.SqlConnectionString(Calnevik.Framework.SqlConnectionString.TipoConnString.RawString, ConnString);

      //password desencriptada solo si el tag se encuentra
      if (ConfigurationManager.AppSettings[tagStringConexionPass] != null)
      {
        // When the password key exists, its value is passed through Helper.Desencriptar with fixed
        // arguments and the result overwrites Password; without the key, the parsed string is
        // returned as is.
        string Cifrado = ConfigurationManager.AppSettings[tagStringConexionPass];

        string EncryptedString = string.Empty;
        string PassPhrase = "PASSPHRASE_PLACEHOLDER";
        string SaltValue = "SALT_PLACEHOLDER";
        string HashAlgorithm = "SHA1";
        Int32 PasswordIterations = 2;
        string InitVector = "IV_PLACEHOLDER16";    // must be 16 bytes
        Int32 KeySize = 256;
        EncryptedString = Helper.Desencriptar(Cifrado, PassPhrase,
           SaltValue, HashAlgorithm, PasswordIterations, InitVector,
           KeySize);

        sqlConnString.Password = EncryptedString;
      }

      return sqlConnString.ConnectionString;
    }

    // propiedades y métodos de la interfaz IDbConnection
    /// <summary></summary>
    public void ChangeDatabase(string databaseName)
    { 
      // SqlServerCe does not support this method
    }

    /// <summary></summary>
    public IDbTransaction BeginTransaction(IsolationLevel il)
    {
      // Returns the same transaction object that commitTransaction and rollbackTransaction act on.
      createTransaction(il);
      return _transaction;
    }
    /// <summary></summary>
    IDbTransaction System.Data.IDbConnection.BeginTransaction()
    {
      createTransaction();
      return _transaction;
    }
    /// <summary></summary>
    public ConnectionState State
    {
      get { return _connection.State;  }
    }

    /// <summary></summary>
    public string ConnectionString
    {
      get { return _connection.ConnectionString; }
      set { _connection.ConnectionString = value; }
    }

    /// <summary></summary>
    public IDbCommand CreateCommand()
    {
        // Unlike createCommand, this attaches neither the active transaction nor the stored
        // parameters.
        SqlCeCommand _cmd = new SqlCeCommand();
        _cmd.Connection = _connection;
        if (_timeout > 0) _cmd.CommandTimeout = _timeout;
        return _cmd;
    }
    /// <summary></summary>
    public void Open()
    {
      openConnection();
    }
    /// <summary></summary>
    public void Close()
    {
      _connection.Close();
      // Also sets CloseConnection to true, whatever it was before.
      CloseConnection = true;
    }

    /// <summary></summary>
    public string Database
    {
        // Always returns null.
        get { return null; }
    }

    /// <summary></summary>
    public int ConnectionTimeout
    {
      get { return _connection.ConnectionTimeout; }
    }

    // ------------- Métodos abstractos a implementar por el descendiente de DataAccess
    /// <summary></summary>
    public abstract Object EjecutarScalar(string name);
    /// <summary></summary>
    public abstract int EjecutarNonQuery(string name);
    /// <summary></summary>
    public abstract System.Data.DataSet EjecutarStored(string name);
    /// <summary></summary>
    public abstract System.Data.DataSet EjecutarScript(string script);
    /// <summary></summary>
    public abstract System.Data.DataSet EjecutarSPfromXML(string script);
    /// <summary></summary>
    public abstract Object EjecutarInsertSPfromXML(string script);
  } //class dataAccess

} //namespace Calnevik.DAC.SqlServerCe
