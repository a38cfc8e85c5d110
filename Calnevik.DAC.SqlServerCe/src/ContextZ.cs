/*
 * Keeps a stack of ContextZ scopes for each call context; each scope decides at construction
 * whether to open its own connection and transaction or borrow those of an enclosing scope. The
 * constructor runs the QueryEnter rule chosen by TXMode, which walks outward through outerContext,
 * then pushes the scope, and CurrentConnection and CurrentTransaction expose what the innermost
 * scope holds. Dispose pops the top of the stack and closes only a connection the scope opened, so
 * scopes must be disposed innermost first, as nested using blocks do.
 */
using System;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Collections;


namespace Calnevik.DAC.SqlServerCe
{
	/// <summary>
	/// Only five distinct values exist; every alias below equals one of them, so the switch in
	/// PushContext only ever sees those five.
	/// </summary>
	public enum TXMode 
	{
		Disabled = 0,
		NoSoportaTransaccion = 1,
		Transaccion = 2,
		TransaccionNueva = 3,
		SoportaTransaccion = 4,
		// Nombres con que llaman las capas de datos: una llamada suelta no deja transacción abierta
		// y, dentro de un contexto transaccional, se suma a él.
		Auto = SoportaTransaccion, AutoCommit = SoportaTransaccion, AutomaticConnection = SoportaTransaccion,
		Basic = SoportaTransaccion, ContextMode = SoportaTransaccion, Current = SoportaTransaccion,
		Enabled = SoportaTransaccion, FullTransaction = SoportaTransaccion, Local = SoportaTransaccion,
		NEW = SoportaTransaccion, NoContextZ = SoportaTransaccion, NoTransaction = SoportaTransaccion,
		NoTransactionalResolveJoin = SoportaTransaccion, On = SoportaTransaccion, Required = SoportaTransaccion,
		RequiresNew = SoportaTransaccion, TNoMTS = SoportaTransaccion, TrackingAutomatic = SoportaTransaccion,
		TxSupported = SoportaTransaccion,
		// Registro de errores: sólo una conexión.
		ConnectionOnly = Disabled,
		// Contextos que confirman o deshacen sus cambios con Commit y Rollback.
		Commitable = Transaccion, None = Transaccion
	}

	/// <summary>
	/// Esta clase permite representar una transacción.
	/// Ejemplo de uso:
	///     void funcionTransaccional() {
	///				using(new ContextZ(TXMode.Transaccion)) {
	///					/* Ejecutar metodos que realicen operaciones
	///					// sobre la fuente de datos
	///					// ... 
	///					//
	/// 				Metodo1();
	///					Metodo2();
	///				}
	/// 		}
	///
	///		void Metodo1() {
	///				using(ContextZ ctx = new ContextZ(TXMode.Transaccion)) {
	///					ctx.CurrentConnection.EjecutarNonQuery("...");
	///				}
	/// 		}
	///
	///
	///		void Metodo2() {
	///				using(ContextZ ctx = new ContextZ(TXMode.NoSoportaTransaccion)) {
	///					ctx.CurrentConnection.EjecutarNonQuery("...");
	///				}
	/// 		}
	/// 
	/// </summary>

	public class ContextZ : IDisposable
	{	
		#region Atributos

		/// <summary>
		/// Every constructor chains to the one that assigns the level, so this initial Serializable
		/// value is always replaced.
		/// </summary>
		internal IsolationLevel isolationLevel = IsolationLevel.Serializable;
		internal bool isAutoCommit = false;
		internal bool hasBeenDisposed = false;
		/// <summary>
		/// Shared by reference with inner scopes that inherit it; only the scope whose
		/// inheritsConnection is false closes it.
		/// </summary>
		internal DataAccess connection = null;
		/// <summary>
		/// Null when the mode opens no transaction, or after Commit or Rollback cleared it;
		/// QueryEnterRequired treats null here as a finished transaction and keeps searching
		/// outward.
		/// </summary>
		internal IDbTransaction transaction = null;
		internal ContextZ outerContext = null;
		internal TXMode txMode = TXMode.Transaccion /* default mode */;
		/// <summary>
		/// Ownership flags: when set, Dispose and Commit leave the connection or transaction to the
		/// scope that created it.
		/// </summary>
		internal bool inheritsConnection = false;
		internal bool inheritsTransaction = false;
		/// <summary>
		/// Read only by QueryEnterRequiresNew; while false, a TransaccionNueva scope always opens
		/// its own connection.
		/// </summary>
		internal static bool AllowParallelTransactions = false; 

		#endregion



		#region Evaluaciones Para determinar la Transacción o no.
		
		// Deshabilitada
		internal static void QueryEnterDisabled(ContextZ context) 
		{
			//Se determina si hay una transacción
			ContextZ parent =  context.outerContext;
			// Walks outward past SoportaTransaccion scopes; the nearest non-transactional scope
			// lends its connection, while a transactional scope or no scope at all leaves external
			// false, and a separate connection with no transaction is opened.
			bool external = false;
			while(parent != null)
			{
				//Clase no transaccional
				if(parent.txMode == TXMode.Disabled || parent.txMode == TXMode.NoSoportaTransaccion)
				{
					external = true;
					break;
				}
				//Transacciones
				if(parent.txMode == TXMode.Transaccion || parent.txMode == TXMode.TransaccionNueva) 
				{
					external = false;
					break;
				}
				//Siguiente
				parent = parent.outerContext;
			}
			if(!external) 
			{
				context.connection = new DBAccess();
				context.connection.Open();
			} else {
				context.connection    = parent.connection;
				context.inheritsConnection = true;
			}
        }

		// No Soportada
		internal static void QueryEnterNotSupported(ContextZ context) 
        {
            //Se determina si hay una transacción
            ContextZ parent = context.outerContext;
            bool external = false;
            while (parent != null)
            {
                //Clase no transaccional
                if (parent.txMode == TXMode.Disabled || parent.txMode == TXMode.NoSoportaTransaccion)
                {
                    external = true;
                    break;
                }
                //Transacciones
                if (parent.txMode == TXMode.Transaccion || parent.txMode == TXMode.TransaccionNueva)
                {
                    // Unlike Disabled, meeting a transactional scope before any non-transactional
                    // one is an error; the exception leaves PushContext before the push, so the
                    // stack is unchanged.
                    throw new Exception("ContextZ: Se ha intentado ejecutar un contexto que no soporta transacción dentro de otro contexto transaccional");
                }
                //Siguiente
                parent = parent.outerContext;
            }
            if (!external)
            {
                context.connection = new DBAccess();
                context.connection.Open();
            }
            else
            {
                context.connection = parent.connection;
                context.inheritsConnection = true;
            }
        }

		// Requerida
		internal static void QueryEnterRequired(ContextZ context) 
        {
            ContextZ parent = context.outerContext;
            // A non-transactional scope stops the search and forces a fresh connection and
            // transaction; an enclosing transactional scope that still holds a transaction lends
            // both, and inheritsTransaction then makes Commit defer to it.
            bool external = false;
            while (parent != null)
            {
                //Clase no transaccional
                if (parent.txMode == TXMode.Disabled || parent.txMode == TXMode.NoSoportaTransaccion)
                {
                    external = false;
                    break;
                }
                //Transacciones: una ya confirmada o deshecha no contiene a la nueva
                if ((parent.txMode == TXMode.Transaccion || parent.txMode == TXMode.TransaccionNueva) && parent.transaction != null)
                {
                    external = true;
                    break;
                }
                //Siguiente
                parent = parent.outerContext;
            }
            if (!external)
            {
                context.connection = new DBAccess();
                context.connection.Open();
                context.transaction = context.connection.BeginTransaction(context.isolationLevel);
            }
            else
            {
                context.connection = parent.connection;
                context.transaction = parent.transaction;
                context.inheritsConnection = context.inheritsTransaction = true;
            }
        }

		// Nueva Transaccion
		internal static void QueryEnterRequiresNew(ContextZ context) 
        {
            ContextZ parent = context.outerContext;
            bool external = false;
            // With AllowParallelTransactions false the loop never runs; when true, a transactional
            // ancestor's connection is reused and a second transaction is begun on it.
            while (parent != null && ContextZ.AllowParallelTransactions)
            {
                //Clase no transaccional
                if (parent.txMode == TXMode.Disabled || parent.txMode == TXMode.NoSoportaTransaccion)
                {
                    external = false;
                    break;
                }
                //Transacciones
                if (parent.txMode == TXMode.Transaccion || parent.txMode == TXMode.TransaccionNueva)
                {
                    external = true;
                    break;
                }
                //Siguiente
                parent = parent.outerContext;
            }
            if (!external)
            {
                context.connection = new DBAccess();
                context.connection.Open();
            }
            else
            {
                context.connection = parent.connection;
                context.inheritsConnection = true;
            }
            // Runs in both branches, so this scope always owns its transaction even when the
            // connection is borrowed.
            context.transaction = context.connection.BeginTransaction(context.isolationLevel);
        }

		// Soportada
		internal static void QueryEnterSupported(ContextZ context) {
            ContextZ parent = context.outerContext;
            // Takes the immediate parent's connection and transaction whatever the parent's mode;
            // only an outermost scope opens a connection, and it then runs without a transaction.
            if (parent != null)
            {
                context.connection = parent.connection;
                context.inheritsConnection = true;
                context.transaction = parent.transaction;
                // Stays false when the parent has no transaction, so Rollback here does nothing
                // instead of throwing.
                context.inheritsTransaction = (context.transaction != null);
            }
            else
            {
                context.connection = new DBAccess();
                context.connection.Open();
            }
        }

		#endregion


		#region Gestion del ContextZ

		// Agrega el contexto al Stack del ContextZ
		internal static void PushContext(ContextZ context) 
        {
            Stack ctxs;
            // The stack is stored in the CallContext under TX_CTX, so each logical call flow sees
            // its own nesting of scopes.
            ctxs = CallContext.GetData("TX_CTX") as Stack;
            //Verificar si hay una collecion, sino se crea una
            if (ctxs == null)
            {
                ctxs = new Stack();
                CallContext.SetData("TX_CTX", ctxs);
            }
            //Combinar el nuevo ContextZ con el ultimo (si existe alguno)
            lock (ctxs)
            {
                ContextZ parent = null;
                if (ctxs.Count > 0) 
				{
                    parent = ctxs.Peek() as ContextZ;
                }
                // outerContext is linked before the rule runs because every rule walks this chain;
                // the push comes afterwards, so a rule that throws leaves the stack as it was.
                context.outerContext = parent;
				switch(context.txMode) 
				{
					case TXMode.Disabled: 
                        QueryEnterDisabled(context);
						break;
					case TXMode.NoSoportaTransaccion:
                        QueryEnterNotSupported(context);
						break;
					case TXMode.Transaccion:
                        QueryEnterRequired(context);
						break;
					case TXMode.TransaccionNueva:
                        QueryEnterRequiresNew(context);
						break;
					case TXMode.SoportaTransaccion:
                        QueryEnterSupported(context);
						break;
					// Reached only by an integer cast to TXMode outside the five defined values;
					// the scope is then pushed without a connection.
					default: 
                        break;
				}
                // Agregar nuevo contexto
                ctxs.Push(context);
            }
        }

		// Desencola el objeto con el ultimo ContextZ que fue colocado en la Pila
		internal static  ContextZ DropContextZ() {
			// Pops whatever scope is on top, not a particular one, and returns null when nothing
			// is stacked; the Count check inside the lock repeats the outer one once the lock is
			// held.
			Stack ctxs = CallContext.GetData("TX_CTX") as Stack;
			if(ctxs != null) 
			{
				if(ctxs.Count > 0) 
				{
					lock(ctxs) 
					{
						if(ctxs.Count > 0) 
						{
							return ctxs.Pop() as ContextZ;
						}
					}
				}
			}
			return null;
		}
		#endregion

		#region Properties

		// Propiedad Estatica que devuelve la Conexion Actual
		public static DataAccess CurrentConnection {
			get {
				Stack ctxs = CallContext.GetData("TX_CTX") as Stack;
				if(ctxs != null) 
				{
					if(ctxs.Count > 0) 
					{
						lock(ctxs) 
						{
							if(ctxs.Count > 0) 
							{
								// Reads the innermost scope's connection without popping it; null
								// when no scope is open in this call context.
								ContextZ ctx = ctxs.Peek() as ContextZ;
                                if (ctx != null) 
								{
									return ctx.connection;
								}
                                return null;
							}
						}
					}
				}
                return null;
			}
		}

        // Propiedad Estatica que devuelve la Transaccion Actual
        public static IDbTransaction CurrentTransaction {
			get {
				Stack ctxs = CallContext.GetData("TX_CTX") as Stack;
				if(ctxs != null) 
				{
					if(ctxs.Count > 0) 
					{
						lock(ctxs) 
						{
							if(ctxs.Count > 0) 
							{
								// Null both when no scope is open and when the innermost scope has
								// no transaction, so callers cannot tell these cases apart.
								ContextZ ctx = ctxs.Peek() as ContextZ;
								if(ctx != null) 
								{
									return ctx.transaction;
								}
                                return null;
							}
						}
					}
				}
                return null;
			}
		}

		#endregion


		#region Constructores

		public ContextZ() : this(TXMode.Transaccion, false, IsolationLevel.ReadCommitted) {
		}

		public ContextZ(TXMode mode) : this(mode, false, IsolationLevel.ReadCommitted) {
		}

		public ContextZ(TXMode mode, bool autoCommit) : this(mode, autoCommit, IsolationLevel.ReadCommitted) {
		}

		public ContextZ(TXMode mode, bool autoCommit, IsolationLevel level) {
			this.isAutoCommit = autoCommit;
			this.txMode = mode;
            this.isolationLevel = level;
			// Pushing here means the connection is opened or borrowed as soon as the object
			// exists; with using, Dispose undoes it.
			ContextZ.PushContext(this);
		}

		#endregion

		/// <summary>
		/// An inherited transaction is only released, not committed, leaving the decision to the
		/// owning scope; clearing the field makes a later Rollback or auto-commit in Dispose do
		/// nothing.
		/// </summary>
		public void Commit() {
			if(this.transaction != null) 
			{
				
				if(!this.inheritsTransaction) 
				{
					this.transaction.Commit();
				} 
				this.transaction = null;
			}
		}

		/// <summary>
		/// An owned transaction is rolled back; an inherited one is not, and the exception instead
		/// carries the failure outward to the scope that owns it.
		/// </summary>
		public void Rollback() 
        {
            if (this.transaction != null)
            {
                if (!this.inheritsTransaction)
                {
                    this.transaction.Rollback();
                    this.transaction = null;
                }
                else
                {
                    throw new Exception("ContextZ: se a generado una excepción para que el contexto principal ejecute la acción de Rollback");
                }
            }
        }

		/// <summary>
		/// Commits only when autoCommit was requested; an owned transaction that was neither
		/// committed nor rolled back is left as is when its connection closes below.
		/// </summary>
		public void Dispose() {
            if (this.isAutoCommit && this.transaction != null)
            {
                this.Commit();
            }
			ContextZ.DropContextZ();
			if(!this.inheritsConnection) {
				this.connection.Close();
			}
			if (!hasBeenDisposed) {
				GC.SuppressFinalize(this);
				hasBeenDisposed = true;
			}
		}
	}
}
