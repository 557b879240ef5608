/*
 * Builds implementations of database-call delegate types at run time, emitting IL through the
 * project's Ensamblado, Tipo, Metodo, Sentencia and Expresion builders. A factory closure receives
 * a delegate type and its Funcion.Config. When Invoke returns IEnumerable<T>, it emits a
 * per-delegate assembly holding two classes: an element class implementing T, and a lazy
 * enumerator that runs a cursor-returning stored procedure (or, in the Sql variant, a text query)
 * on its first MoveNext and turns each row into an element. Any other return type gets a body that
 * runs a stored procedure once and copies back output and return values. Every generated call
 * takes the IDbTransaction as its first delegate argument and builds its command on that
 * transaction's connection, tracing calls, rows and timings through Trace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd.OracleClient
{
	/// <summary>
	/// Holds only static helpers; the two public factory methods are the entry points, and every
	/// private member is a stage they reach.
	/// </summary>
	internal static class FactoriaMetodosOracleClient
	{
		/// <summary>
		/// Captures the descriptor table in a closure so delegates can be generated later, one per
		/// delegate type, with Crear doing the work on each call. Repeated calls for the same
		/// enumerable delegate type emit a new dynamic assembly each time.
		/// </summary>
		public static Func<Type, Funcion.Config, Delegate> CrearFactoria( IDictionary<Type, IDescriptorTipo> p_tipos, string p_tipoConexion )
		{
			return (p_tipoDelegado, p_config) => Crear(p_tipos, p_tipoDelegado, p_config, p_tipoConexion);
		}

		/// <summary>
		/// Reads the delegate's Invoke signature and picks the generation path from its return
		/// type. The database routine name comes from a NombreAttribute on the delegate type when
		/// present, otherwise from the type name itself. For example, a delegate type
		/// ObtenerPedidos without the attribute calls a routine named ObtenerPedidos.
		/// </summary>
		private static Delegate Crear( IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, Funcion.Config p_config, string p_tipoConexion )
		{
			// Every delegate type has an Invoke method with the delegate's own signature, so its
			// parameters and return type describe the call to generate.
			var v_metodo = p_tipoDelegado.GetMethod("Invoke");
			// SingleOrDefault yields null when the attribute is absent, and the null-conditional
			// access then falls back to the type name. More than one matching attribute makes
			// SingleOrDefault throw.
			var v_nombre = ( (NombreAttribute) p_tipoDelegado.GetCustomAttributes(typeof (NombreAttribute), false).SingleOrDefault() )
				?.Nombre ?? p_tipoDelegado.Name;
			var tipoResultado = v_metodo.ReturnType;
			// Downstream, the first parameter is always treated as the IDbTransaction; only the
			// ones after it become database values.
			var v_parametros = v_metodo.GetParameters();

			// SELECT o stored procedure que devuelve cursor de Oracle
			MetodoDinamico v_metodoDinamico = tipoResultado.IsGenericType && tipoResultado.GetGenericTypeDefinition() == typeof(IEnumerable<>)
				? CrearMetodoEnumerable(p_tipos, v_nombre, p_tipoDelegado, v_metodo, tipoResultado, v_parametros, p_config)
				: CrearMetodoNonQuery(p_tipos, v_nombre, v_metodo, v_parametros, p_config);

			// Both paths end here: the dynamic method object produces the final delegate instance
			// of the requested type.
			return v_metodoDinamico.GenerarDelegado(p_tipoDelegado);
		}

		/// <summary>
		/// Same closure shape as CrearFactoria, but the generated delegates run SQL text passed at
		/// call time instead of a named procedure.
		/// </summary>
		public static Func<Type, Funcion.Config, Delegate> CrearFactoriaSql( IDictionary<Type, IDescriptorTipo> p_tipos, string p_tipoConexion )
		{
			return (p_tipoDelegado, p_config) => CrearSql(p_tipos, p_tipoDelegado, p_config, p_tipoConexion);
		}

		/// <summary>
		/// Only IEnumerable&lt;T&gt; results are accepted. Any other return type throws
		/// NotSupportedException while generating, before any assembly is created.
		/// </summary>
		private static Delegate CrearSql( IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, Funcion.Config p_config, string p_tipoConexion )
		{
			var v_metodo = p_tipoDelegado.GetMethod("Invoke");
			var tipoResultado = v_metodo.ReturnType;
			var v_parametros = v_metodo.GetParameters();

			// SELECT o stored procedure que devuelve cursor de Oracle
			MetodoDinamico v_metodoDinamico = tipoResultado.IsGenericType && tipoResultado.GetGenericTypeDefinition() == typeof(IEnumerable<>)
				? CrearMetodoEnumerableSql(p_tipos, p_tipoDelegado, v_metodo, tipoResultado, v_parametros, p_config)
				: throw new NotSupportedException();

			return v_metodoDinamico.GenerarDelegado(p_tipoDelegado);
		}

		/// <summary>
		/// Finds how a .NET type is sent to and read back from the database. By-reference types
		/// such as int&amp; (ref and out parameters) are unwrapped to their element type first, so
		/// they share the descriptor of the plain type. A type missing from the table throws from
		/// the dictionary indexer, which makes an unsupported parameter or column type fail at
		/// generation time.
		/// </summary>
		private static IDescriptorTipo ObtenerDescriptor( IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipo )
		{
			if ( p_tipo.IsByRef )
				p_tipo = p_tipo.GetElementType();

			return p_tipos[p_tipo];
		}

		/// <summary>
		/// Emits the element and enumerator classes for a cursor-returning procedure and builds a
		/// delegate body that only constructs an enumerator from its arguments; nothing reaches the
		/// database until MoveNext is first called. The builders are chained through callbacks: the
		/// element type is handed to the enumerator builder, whose finished type is used by the
		/// innermost callback to create the dynamic method.
		/// </summary>
		private static MetodoDinamico CrearMetodoEnumerable( IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, Type p_tipoDelegado, MethodInfo p_especificacionMetodo, Type p_tipoResultado, ParameterInfo[] p_parametros, Funcion.Config p_config )
		{
			// All names derive from the delegate type name. For example, delegate Clientes yields
			// assembly Clientes_Ensamblado, module Clientes_Modulo, and the types Clientes_Item
			// and Clientes_Enumerador. The assembly is run-only.
			var v_ensamblado = new Ensamblado($"{p_tipoDelegado.Name}_Ensamblado", AssemblyBuilderAccess.Run);
			var v_modulo = v_ensamblado.DefinirModulo($"{p_tipoDelegado.Name}_Modulo");
			// Assigned only inside the innermost callback; the method returns whatever that
			// callback stored.
			MetodoDinamico v_metodoDinamico = null;

			// Clase enumerable de elementos del resultado
			CrearTipoElemento(v_modulo, p_tipoDelegado, p_tipoResultado, p_config, p_tipoElemento =>

				// Clase enumerador del resultado
				CrearTipoEnumerador(p_tipos, v_modulo, p_nombreFuncion, p_tipoDelegado, p_parametros, p_tipoResultado, p_tipoElemento, p_config, p_tipoEnumerador =>
				{
					// Implementación del delegado
					var v_parametroTransaccion = new ParametroTransaccion();
					// Arguments for the enumerator constructor, in delegate order: the transaction
					// first, then each remaining Invoke parameter. This matches the
					// field-per-parameter constructor defined in CrearTipoEnumerador.
					var v_parametros = new IParametro[] {v_parametroTransaccion}
						.Concat(p_especificacionMetodo.GetParameters().Skip(1).Select(p_info => Expresion.Parametro(p_info)))
						.ToArray();
					// The delegate returns the new enumerator directly as its IEnumerable<T>
					// result, which works because the enumerator class also implements
					// IEnumerable<T>.
					v_metodoDinamico = new MetodoDinamico(p_especificacionMetodo, p_this => Sentencia.Return(Expresion.Instancia(p_tipoEnumerador, v_parametros)));
				}));

			// Completes the emitted types; it runs after the callback chain has defined both
			// classes and the delegate body.
			v_ensamblado.Generar();
			return v_metodoDinamico;
		}

		/// <summary>
		/// Defines the class that serves both as the IEnumerable&lt;T&gt; handed to the caller and
		/// as its IEnumerator&lt;T&gt;. It keeps every delegate argument in its own field, plus a
		/// state field (0 before execution, 1 after), the current element, and the command, cursor
		/// and reader it opened. Dispose releases the cursor, then the reader, then the command,
		/// nulling each field so a repeated Dispose finds nothing left to release. Every Dispose
		/// call still writes '&lt;&lt;&lt; name()' to Trace.
		/// </summary>
		private static void CrearTipoEnumerador( IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo, string p_nombreFuncion, Type p_tipoDelegado, ParameterInfo[] p_parametros, Type p_tipoResultado, Type p_tipoElemento, Funcion.Config p_config, Action<Type> p_callback )
		{
			// Enumerador del resultado
			var v_enumeradorGenerico = typeof(IEnumerator<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			// Both generic interfaces are closed over T from the delegate's IEnumerable<T>, so
			// foreach and LINQ see the element interface rather than the generated item class.
			var v_enumerableGenerico = typeof(IEnumerable<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			// IDisposable is listed so that a foreach over the result calls Dispose, releasing the
			// command, cursor and reader when the loop finishes or exits early.
			Type[] v_interfaces = {
				v_enumeradorGenerico,																				// Operador foreach
				typeof(IEnumerator), v_enumerableGenerico, typeof(IEnumerable), typeof(IDisposable)	//Colecciones y liberar recursos
			};
			// The callback receives this type; CrearMetodoEnumerable uses it to emit the delegate
			// body that instantiates it.
			var v_enumerador = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Enumerador", TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object), v_interfaces, p_callback);
			// Creates one private field per Invoke parameter, named after it with a trailing
			// underscore (parameter id becomes field id_); field 0 holds the transaction. The
			// constructor copies argument n into field n using position plus one, because argument
			// zero of an instance constructor is the instance itself. It then sets the state to 0
			// and the current, command, cursor and reader fields to null.
			var v_campos = p_parametros.Select(p_parametro => v_enumerador.DefinirCampo($"{p_parametro.Name}_", p_parametro.ParameterType, FieldAttributes.Private)).ToArray();
			// Campos del enumerador
			var v_estado = v_enumerador.DefinirCampo("estado_", typeof(int), FieldAttributes.Private);
			// Only the first generic argument of the result type serves as the element interface.
			var v_tipoInterfazElemento = p_tipoResultado.GetGenericArguments()[0];
			// Stays null until the first MoveNext that reads a row. When Read later returns false,
			// it is left unchanged, so Current after the end still returns the last element.
			var v_current = v_enumerador.DefinirCampo("current_", v_tipoInterfazElemento, FieldAttributes.Private);
			// Created on the first MoveNext and kept so that later calls and Dispose can reach it.
			var v_comando = v_enumerador.DefinirCampo("command_", typeof(IDbCommand), FieldAttributes.Private);
			// The Oracle ref-cursor type is resolved by assembly-qualified name from
			// Oracle.ManagedDataAccess while generating, so that assembly must be loadable when
			// delegates are created.
			var v_oracleRefCursor = v_enumerador.DefinirCampo("oracleRefCursor_", Type.GetType("Oracle.ManagedDataAccess.Types.OracleRefCursor,Oracle.ManagedDataAccess"), FieldAttributes.Private);
			// Reader opened from the cursor; kept in a field because each MoveNext call reads one
			// more row from it.
			var v_dataReader = v_enumerador.DefinirCampo("dataReader_", typeof(IDataReader), FieldAttributes.Private);

			// Constructor de la clase
			var v_constructor = new Constructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, CallingConventions.Standard, v_enumerador.builder,
				// Parámetros
				p_parametros.Select(p_parametro => p_parametro.ParameterType).ToArray(),
				// Asignación de los parámetros a campos
				p_this => Sentencia.Nop()
					// Inicializar propiedades
					.Luego(p_parametros.Zip(v_campos, (p_parametro, p_campo) => Sentencia.Asignacion(Expresion.Campo(p_this, p_campo), Expresion.Parametro(p_parametro, p_parametro.Position + 1))))
					// Inicializar enumerador
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_estado), Expresion.Entero(0)))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_current), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_comando), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_oracleRefCursor), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo))
					// Finalizar función
					.Luego(Sentencia.Return())
			);

			// Implementar constructor en la clase
			v_enumerador.Insertar(v_constructor);

			// Implementar miembros
			v_enumerador.Insertar(new Propiedad("Current", System.Reflection.PropertyAttributes.None, new Metodo(
						"get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.SpecialName, typeof(object),
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Return(Expresion.Campo(p_this, v_current))
					).Sobrecarga(typeof(IEnumerator).GetProperty("Current").GetGetMethod()))
			);
			// Reset throws NotSupportedException, so a walk cannot be restarted in place; a new
			// walk has to go through the generic GetEnumerator.
			v_enumerador.Insertar(new Metodo(
					"Reset", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(void),
					DefinicionParametroMetodo.ParametrosVacios,
					p_this => Sentencia.Luego(
						Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))),
						Sentencia.Return()
					)
				)
			);
			// Typed Current for IEnumerator<T>. Both this getter and the object-typed one before
			// it return the same current_ field.
			v_enumerador.Insertar(new Propiedad("Current", System.Reflection.PropertyAttributes.None, new Metodo(
						"get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.SpecialName, v_tipoInterfazElemento,
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Return(Expresion.Campo(p_this, v_current))
					).Sobrecarga(v_enumeradorGenerico.GetProperty("Current").GetGetMethod()))
			);

			// Implementar MoveNext
			CrearMetodo__IEnumerator_MoveNext(p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando, v_oracleRefCursor, v_dataReader, p_config);

			// Implementar método GetEnumerator()
			v_enumerador.Insertar(new Metodo(
						"GetEnumerator", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(IEnumerator),
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Luego(
							Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))),
							Sentencia.Return()
						)
					)
			);
			// Returns a fresh enumerator built from the stored argument fields, with its state
			// back at 0. A foreach over the delegate's result calls this method, then walks and
			// disposes that copy. Each enumeration of the same result therefore runs the procedure
			// again with the same arguments and transaction.
			v_enumerador.Insertar(new Metodo(
						"GetEnumerator", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, v_enumeradorGenerico,
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Return(Expresion.Instancia(v_constructor, v_campos.Select(p_campo => Expresion.Campo(p_this, p_campo)).ToArray()))
					).Sobrecarga(v_enumerableGenerico.GetMethod("GetEnumerator"))
			);

			// Implementar Dispose
			v_enumerador.Insertar(new Metodo(
					"Dispose", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(void),
					DefinicionParametroMetodo.ParametrosVacios,
					p_this => Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_oracleRefCursor), Expresion.Nulo)),
										Sentencia.Luego(
											Sentencia.Llamada(Expresion.Campo(p_this, v_oracleRefCursor), "Dispose", typeof(IDisposable)),
											Sentencia.Asignacion(Expresion.Campo(p_this, v_oracleRefCursor), Expresion.Nulo)
										)
									),
									Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)),
										Sentencia.Luego(
											Sentencia.Llamada(Expresion.Campo(p_this, v_dataReader), "Dispose", typeof(IDisposable)),
											Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)
										)
									)
								),
								Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_comando), Expresion.Nulo)),
									Sentencia.Luego(
										Sentencia.Llamada(Expresion.Campo(p_this, v_comando), "Dispose", typeof(IDisposable)),
										Sentencia.Asignacion(Expresion.Campo(p_this, v_comando), Expresion.Nulo)
									)
								)
							),
							Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"<<< {p_nombreFuncion}()"))
						),
						Sentencia.Return()
					)
				)
			);
		}

		/// <summary>
		/// Emits MoveNext. While the state is 0, it builds a stored-procedure command on the
		/// transaction's connection, binds each argument after the transaction in delegate order,
		/// and appends an output parameter for the ref cursor. It then runs ExecuteNonQuery, opens
		/// a reader from the returned cursor, stores command, cursor and reader in fields, and sets
		/// the state to 1. Later calls simply reload command and reader. Each call then reads one
		/// row: false from Read returns false; otherwise the row becomes a new element.
		/// </summary>
		private static void CrearMetodo__IEnumerator_MoveNext( IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, Type p_tipoResultado, ParameterInfo[] p_parametros, Type p_tipoElemento, Tipo p_enumerador, Campo[] p_campos, Campo p_estado, Campo p_current, Campo p_comando, Campo p_oracleRefCursor, Campo p_dataReader, Funcion.Config p_config )
		{
			// Locals of the emitted MoveNext, alive for one call only; anything needed on later
			// calls or in Dispose is copied into a field.
			var v_comando = new Variable(typeof(IDbCommand));
			var v_transaccion = new Variable(typeof(IDbTransaction));
			var v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
			var v_tipoOracleRefCursor = Type.GetType("Oracle.ManagedDataAccess.Types.OracleRefCursor,Oracle.ManagedDataAccess");
			var v_oracleCursor = new Variable(v_tipoOracleRefCursor);
			var v_dataReader = new Variable(typeof(IDataReader));
			var v_crono = new Variable(typeof(Stopwatch));

			// Properties of the element interface, in the order GetProperties returns them. Column
			// i of the cursor fills property i; for example, properties Id and Nombre read columns
			// 0 and 1. CrearTipoElemento takes constructor arguments in this same order.
			var v_propiedades = p_tipoResultado.GetGenericArguments().SelectMany(p_interfazElemento => p_interfazElemento.GetProperties()).ToArray();

			// Typed as the Oracle parameter class so that its OracleDbType property can be
			// assigned for the cursor.
			var v_parametroCursor = new Variable(Type.GetType("Oracle.ManagedDataAccess.Client.OracleParameter,Oracle.ManagedDataAccess"));
			// Pairs every parameter after the transaction with its field, a fresh local for its
			// database parameter, and its type descriptor. Descriptors are looked up here, so an
			// unknown parameter type fails while generating rather than at call time.
			var v_parametros = p_parametros.Skip(1).Zip(p_campos.Skip(1), (p_parametro, p_campo) => new { Parametro = p_parametro, Campo = p_campo, ParametroBd = new Variable(typeof(IDataParameter)), Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType) })
				.ToArray();
			// When Traza is on, the header written after execution lists these property names
			// separated by tabs, with a dashed underline of matching lengths below: for Id and
			// Nombre, 'Id\tNombre' over '--\t------'. Each entry keeps the column position used to
			// read its value.
			var v_columnas = v_propiedades.Select((p_propiedad,p_indice) => new {Descriptor = ObtenerDescriptor(p_tipos, p_propiedad.PropertyType), Posicion = p_indice })
				.ToArray();
			// Holds the result of IDataReader.Read for the current call.
			var v_resultado = new Variable(typeof(bool));
			// Arguments are bound without a ParameterName, so the procedure receives them in
			// delegate order with the cursor last. The start trace text is fixed while generating:
			// for procedure P with parameters x and y, it is '>>> P(' + x's FormatoLiteral applied
			// to '{0}' + ', ' + y's applied to '{1}' + ')', filled at run time from the boxed
			// fields. An out parameter shows its name but still consumes an index. With Traza off,
			// '>>> Sin trazas' is written and header and row traces are omitted. A Read failure is
			// rethrown as SpyroException carrying the message and procedure name.
			p_enumerador.Insertar(new Metodo(
					"MoveNext", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(bool),
					DefinicionParametroMetodo.ParametrosVacios,
					p_this => Sentencia.Si(
							// Comprobar si el enumerador ha sido inicializado
							Expresion.Igual(Expresion.Campo(p_this, p_estado), Expresion.Entero(0)),
							// Asignar capturar parámetros
							Sentencia.Asignacion(v_transaccion, Expresion.Campo(p_this, p_campos[0]))
								.Luego(Sentencia.Asignacion(v_comando, Expresion.Llamada(Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)), "CreateCommand", typeof(IDbConnection))))
								// Asignar propiedades al comando
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Connection", typeof(IDbCommand)), Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction))))
								// Asignar transacción actual
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Transaction", typeof(IDbCommand)), v_transaccion))
								// Definir tipo de comando
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandType", typeof(IDbCommand)), Expresion.Entero((int)CommandType.StoredProcedure)))
								// Asignar nombre y SQL al comando
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandText", typeof(IDbCommand)), Expresion.Texto(p_nombreFuncion)))
								// Obtener la colección de parámetros
								.Luego(Sentencia.Asignacion(v_coleccionParametros, Expresion.Propiedad(v_comando, "Parameters", typeof(IDbCommand))))
								// Iterar los parámetros del procedimiento
								.Luego(v_parametros.Select(p_parametro => Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											// Asignar el parámetro del comando
											Sentencia.Asignacion(p_parametro.ParametroBd, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
											// Agregarlo a la colección de parámetros
											Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList), p_parametro.ParametroBd)
										),
										// Inicializar parámetro
										DescriptorTipo.InicializacionParametroBd(p_parametro.Descriptor, p_parametro.ParametroBd, p_parametro.Parametro)
									),
									// Asignar valor del parámetro
									Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)), p_parametro.Descriptor.ComoValorBd(Expresion.Campo(p_this, p_parametro.Campo)))
								)))
								// Asignar parámetro de cursor de oracle
								.Luego(Sentencia.Asignacion(v_parametroCursor, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))))
								// Inicializar parámetro
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_parametroCursor, "OracleDbType", Type.GetType("Oracle.ManagedDataAccess.Client.OracleParameter,Oracle.ManagedDataAccess")), Expresion.Entero(121 /* OracleDbType.RefCursor */)))
								// Inicializar parámetro
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_parametroCursor, "Direction", typeof(IDataParameter)), Expresion.Entero((int)ParameterDirection.Output)))
								// Agregarlo a la colección
								.Luego(Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList), v_parametroCursor))
								// Asignar el comando al enumerador
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_comando), v_comando))
								// Trazar inicio si hay parámetros
								.LuegoSi(p_parametros.Skip(1).Any(), () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto(string.Format(">>> {0}({1})", p_nombreFuncion, p_parametros.Skip(1).Select((parameterInfo, index) => parameterInfo.IsDefined(typeof(OutAttribute), false) ? parameterInfo.Name : string.Format(ObtenerDescriptor(p_tipos, parameterInfo.ParameterType).FormatoLiteral, ("{" + index + "}"))).Aggregate((a, b) => a + ", " + b))), Expresion.Array<object>(p_campos.Skip(1).Select(p_campo => Expresion.ComoReferencia(Expresion.Campo(p_this, p_campo))).ToArray()))))
								// Trazar inicio si no hay parámetros
								.LuegoSi(!p_parametros.Skip(1).Any(), () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto(string.Format(">>> {0}()", p_nombreFuncion))))
								.LuegoSi(!p_config.Traza, () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto(">>> Sin trazas")))
								// Ejecución
								.Luego(Sentencia.Llamada(v_comando, "ExecuteNonQuery", typeof(IDbCommand)))
								.Luego(Sentencia.Asignacion(v_oracleCursor, Expresion.Propiedad(v_parametroCursor, "Value", typeof(IDataParameter))))
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_oracleRefCursor), v_oracleCursor))
								.Luego(Sentencia.Asignacion(v_dataReader, Expresion.Llamada(v_oracleCursor, "GetDataReader", v_tipoOracleRefCursor)))
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_dataReader), v_dataReader))
								.Luego(Sentencia.Asignacion(v_crono, Expresion.Llamada("StartNew", typeof(Stopwatch))))
								// Cabecera
								.LuegoSi(p_config.Traza, () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => propertyInfo.Name).Aggregate((a, b) => a + "\t" + b)}")))
								.LuegoSi(p_config.Traza, () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => new string('-', propertyInfo.Name.Length)).Aggregate((a, b) => a + "\t" + b)}")))
								// Inicializar enumerador
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_estado), Expresion.Entero(1))),
							// Recuperar el comando y el lector del enumerador
							Sentencia.Luego(
								Sentencia.Asignacion(v_comando, Expresion.Campo(p_this, p_comando)),
								Sentencia.Asignacion(v_dataReader, Expresion.Campo(p_this, p_dataReader))
							)
						)
						// Leer el siguiente registro
						.Luego(Sentencia.Try(
							Sentencia.Asignacion(v_resultado, Expresion.Llamada(Expresion.Campo(p_this, p_dataReader), "Read", typeof(IDataReader))),
							Sentencia.Catch<Exception>(p_excepcion => Sentencia.Throw(Expresion.Instancia(typeof(SpyroException), Expresion.Propiedad(p_excepcion, "Message", typeof(Exception)), Expresion.Texto(p_nombreFuncion))))
						))
						.Luego(Sentencia.Si(Expresion.No(v_resultado), Sentencia.Return(Expresion.Entero(0))))
						// Trazar el registro leído
						.LuegoSi(p_config.Traza, () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => "{" + index + "}").Aggregate((a, b) => a + "\t" + b)}"), Expresion.Array<object>(v_propiedades.Select((propertyInfo, index) => Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(index))).ToArray()))))
						// Establecer el registro actual al interactuar con el elemento del enumerador
						.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_current), Expresion.Instancia(p_tipoElemento, v_columnas.Select(p_propiedad => Expresion.ComoValorNet(Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(p_propiedad.Posicion)), p_propiedad.Descriptor)).ToArray())))
						.Luego(Sentencia.Return(Expresion.Entero(1)))
				)
			);
		}

		/// <summary>
		/// Emits the sealed item class that implements the element interface of
		/// IEnumerable&lt;T&gt;. It has one private field per interface property (Nombre becomes
		/// _Nombre), a constructor taking the values in GetProperties order, and a getter per
		/// property returning its field. The type is handed to the callback, which is how the
		/// enumerator builder gets the class it instantiates for each row.
		/// </summary>
		private static void CrearTipoElemento( Modulo p_modulo, Type p_tipoDelegado, Type p_tipoResultado, Funcion.Config p_config, Action<Type> p_callback )
		{
			// The generic arguments of IEnumerable<T>, that is T alone, serve both as the
			// interfaces to implement and as the source of the properties.
			var v_argumentosDeTipoDeResultado = p_tipoResultado.GetGenericArguments();
			// Enumerador del resultado
			var v_tipo = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Item", TypeAttributes.Sealed, typeof(object), v_argumentosDeTipoDeResultado, p_callback);
			var v_propiedades = v_argumentosDeTipoDeResultado.SelectMany(p_tipoElemento => p_tipoElemento.GetProperties()).ToArray();
			// Fields follow property order. The constructor stores argument i+1 into field i,
			// since argument 0 is the instance, so constructor value i ends up behind property i.
			var v_campos = v_propiedades.Select(p_propiedad => v_tipo.DefinirCampo($"_{p_propiedad.Name}", p_propiedad.PropertyType, FieldAttributes.Private)).ToArray();
			// Creación del método
			v_tipo.Insertar(new Constructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName, CallingConventions.HasThis, v_tipo.builder,
					// Parámetros
					v_propiedades.Select(p_propiedad => p_propiedad.PropertyType).ToArray(),
					// Asignación de los parámetros a campos
					p_this => Sentencia.Luego(
							Sentencia.Nop(),
							v_campos.Select((p_campo, p_indice) => new { Campo = Expresion.Campo(p_this, p_campo), Parametro = Expresion.Parametro(p_indice + 1, p_campo.Nombre, p_campo.Tipo, Direccion.Entrada) }).Select(p_par => Sentencia.Asignacion(p_par.Campo, p_par.Parametro))
						)
						// Finalizar función
						.Luego(Sentencia.Return())
				)
			);
			// Creación de las propiedades
			v_tipo.Insertar(v_propiedades.Zip(v_campos, (p_info, p_campo) => new { Nombre = p_info.Name, Campo = p_campo })
				.Select(p_par => new Propiedad(p_par.Nombre, System.Reflection.PropertyAttributes.None, new Metodo(
							"get_" + p_par.Nombre, MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.SpecialName, p_par.Campo.Tipo,
							DefinicionParametroMetodo.ParametrosVacios,
							p_this => Sentencia.Return(Expresion.Campo(p_this, p_par.Campo))
						)
					)
				)
			);
		}

		/// <summary>
		/// Text-query counterpart of CrearMetodoEnumerable, using the same element class, delegate
		/// body and assembly naming. The enumerator instead runs the SQL given as the second
		/// delegate argument.
		/// </summary>
		private static MetodoDinamico CrearMetodoEnumerableSql( IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, MethodInfo p_especificacionMetodo, Type p_tipoResultado, ParameterInfo[] p_parametros, Funcion.Config p_config )
		{
			// MoveNextSql reads the transaction from field 0 and the SQL text from field 1, so a
			// delegate with fewer than two parameters is rejected while generating.
			if ( p_parametros.Length < 2 )
				throw new InvalidOperationException("No puede crearse función si no tiene al menos los parámetros transacción y sql de tipo IDbTransaction y string respectivamente");

			// Name used only in traces: delegate Clientes traces as Clientes_Sql.
			var v_nombreFuncion = $"{p_tipoDelegado.Name}_Sql";
			var v_ensamblado = new Ensamblado($"{p_tipoDelegado.Name}_Ensamblado", AssemblyBuilderAccess.Run);
			var v_modulo = v_ensamblado.DefinirModulo($"{p_tipoDelegado.Name}_Modulo");
			// Set by the innermost callback, as in CrearMetodoEnumerable.
			MetodoDinamico v_metodoDinamico = null;

			// Clase enumerable de elementos del resultado
			CrearTipoElemento(v_modulo, p_tipoDelegado, p_tipoResultado, p_config, p_tipoElemento =>

				// Clase enumerador del resultado
				CrearTipoEnumeradorSql(p_tipos, v_modulo, v_nombreFuncion, p_tipoDelegado, p_parametros, p_tipoResultado, p_tipoElemento, p_config, p_tipoEnumerador =>
				{
					// Implementación del delegado
					var v_parametroTransaccion = new ParametroTransaccion();
					var v_parametros = new IParametro[] {v_parametroTransaccion}
						.Concat(p_especificacionMetodo.GetParameters().Skip(1).Select(p_info => Expresion.Parametro(p_info)))
						.ToArray();
					// Constructs the enumerator from the transaction, the SQL text and the
					// remaining arguments; no query runs until the first MoveNext.
					v_metodoDinamico = new MetodoDinamico(p_especificacionMetodo, p_this => Sentencia.Return(Expresion.Instancia(p_tipoEnumerador, v_parametros)));
				}));

			// Completes the emitted types once the callback chain has defined them.
			v_ensamblado.Generar();
			return v_metodoDinamico;
		}

		/// <summary>
		/// Same enumerator shape as CrearTipoEnumerador but without a cursor field, because the
		/// reader comes straight from ExecuteReader. Dispose therefore releases only the reader and
		/// then the command before writing its closing trace.
		/// </summary>
		private static void CrearTipoEnumeradorSql( IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo, string p_nombreFuncion, Type p_tipoDelegado, ParameterInfo[] p_parametros, Type p_tipoResultado, Type p_tipoElemento, Funcion.Config p_config, Action<Type> p_callback )
		{
			// Enumerador del resultado
			var v_enumeradorGenerico = typeof(IEnumerator<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			var v_enumerableGenerico = typeof(IEnumerable<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			Type[] v_interfaces = {
				v_enumeradorGenerico,																				// Operador foreach
				typeof(IEnumerator), v_enumerableGenerico, typeof(IEnumerable), typeof(IDisposable)	//Colecciones y liberar recursos
			};
			var v_enumerador = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Enumerador", TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object), v_interfaces, p_callback);
			// Field 1 holds the SQL string; MoveNextSql depends on that position.
			var v_campos = p_parametros.Select(p_parametro => v_enumerador.DefinirCampo($"{p_parametro.Name}_", p_parametro.ParameterType, FieldAttributes.Private)).ToArray();
			// Campos del enumerador
			var v_estado = v_enumerador.DefinirCampo("estado_", typeof(int), FieldAttributes.Private);
			var v_tipoInterfazElemento = p_tipoResultado.GetGenericArguments()[0];
			var v_current = v_enumerador.DefinirCampo("current_", v_tipoInterfazElemento, FieldAttributes.Private);
			var v_comando = v_enumerador.DefinirCampo("command_", typeof(IDbCommand), FieldAttributes.Private);
			var v_dataReader = v_enumerador.DefinirCampo("dataReader_", typeof(IDataReader), FieldAttributes.Private);

			// Constructor de la clase
			var v_constructor = new Constructor(MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig, CallingConventions.Standard, v_enumerador.builder,
				// Parámetros
				p_parametros.Select(p_parametro => p_parametro.ParameterType).ToArray(),
				// Asignación de los parámetros a campos
				p_this => Sentencia.Nop()
					// Inicializar propiedades
					.Luego(p_parametros.Zip(v_campos, (p_parametro, p_campo) => Sentencia.Asignacion(Expresion.Campo(p_this, p_campo), Expresion.Parametro(p_parametro, p_parametro.Position + 1))))
					// Inicializar enumerador
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_estado), Expresion.Entero(0)))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_current), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_comando), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo))
					// Finalizar función
					.Luego(Sentencia.Return())
			);

			// Implementar constructor en la clase
			v_enumerador.Insertar(v_constructor);

			// Implementar miembros
			v_enumerador.Insertar(new Propiedad("Current", System.Reflection.PropertyAttributes.None, new Metodo(
						"get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.SpecialName, typeof(object),
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Return(Expresion.Campo(p_this, v_current))
					).Sobrecarga(typeof(IEnumerator).GetProperty("Current").GetGetMethod()))
			);
			// As in the procedure enumerator, Reset and the non-generic GetEnumerator both throw
			// NotSupportedException.
			v_enumerador.Insertar(new Metodo(
					"Reset", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(void),
					DefinicionParametroMetodo.ParametrosVacios,
					p_this => Sentencia.Luego(
						Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))),
						Sentencia.Return()
					)
				)
			);
			v_enumerador.Insertar(new Propiedad("Current", System.Reflection.PropertyAttributes.None, new Metodo(
						"get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.SpecialName, v_tipoInterfazElemento,
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Return(Expresion.Campo(p_this, v_current))
					).Sobrecarga(v_enumeradorGenerico.GetProperty("Current").GetGetMethod()))
			);

			// Implementar MoveNext
			CrearMetodo__IEnumerator_MoveNextSql(p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando, v_dataReader);

			// Implementar método GetEnumerator()
			v_enumerador.Insertar(new Metodo(
						"GetEnumerator", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(IEnumerator),
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Luego(
							Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))),
							Sentencia.Return()
						)
					)
			);
			// Returns a fresh enumerator over the same transaction, SQL and arguments, so a second
			// enumeration runs the query again.
			v_enumerador.Insertar(new Metodo(
						"GetEnumerator", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, v_enumeradorGenerico,
						DefinicionParametroMetodo.ParametrosVacios,
						p_this => Sentencia.Return(Expresion.Instancia(v_constructor, v_campos.Select(p_campo => Expresion.Campo(p_this, p_campo)).ToArray()))
					).Sobrecarga(v_enumerableGenerico.GetMethod("GetEnumerator"))
			);

			// Implementar Dispose
			v_enumerador.Insertar(new Metodo(
					"Dispose", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(void),
					DefinicionParametroMetodo.ParametrosVacios,
					p_this => Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)),
									Sentencia.Luego(
										Sentencia.Llamada(Expresion.Campo(p_this, v_dataReader), "Dispose", typeof(IDisposable)),
										Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)
									)
								),
								Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_comando), Expresion.Nulo)),
									Sentencia.Luego(
										Sentencia.Llamada(Expresion.Campo(p_this, v_comando), "Dispose", typeof(IDisposable)),
										Sentencia.Asignacion(Expresion.Campo(p_this, v_comando), Expresion.Nulo)
									)
								)
							),
							Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"<<< {p_nombreFuncion}()"))
						),
						Sentencia.Return()
					)
				)
			);
		}

		/// <summary>
		/// Emits MoveNext for text queries. On the first call (state 0), it builds a Text command
		/// on the transaction's connection using the SQL from field 1. It adds one named parameter
		/// per argument after the SQL string, passes the command to
		/// ConvertNamedParametersToPositionalParameters after all parameters are added, and runs
		/// ExecuteReader. Command and reader are kept in fields and the state becomes 1. Unlike the
		/// procedure version, start, header and row traces ignore the configuration, and a Read
		/// failure propagates unwrapped.
		/// </summary>
		private static void CrearMetodo__IEnumerator_MoveNextSql( IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, Type p_tipoResultado, ParameterInfo[] p_parametros, Type p_tipoElemento, Tipo p_enumerador, Campo[] p_campos, Campo p_estado, Campo p_current, Campo p_comando, Campo p_dataReader )
		{
			var v_comando = new Variable(typeof(IDbCommand));
			var v_transaccion = new Variable(typeof(IDbTransaction));
			// Receives the SQL text from field 1 during the first call.
			var v_sql = new Variable(typeof(string));
			var v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
			var v_crono = new Variable(typeof(Stopwatch));

			// The column header is traced unconditionally, so its Aggregate runs while generating
			// every delegate. That requires at least one property on the element interface; with
			// none, generation throws InvalidOperationException.
			var v_propiedades = p_tipoResultado.GetGenericArguments().SelectMany(p_interfazElemento => p_interfazElemento.GetProperties()).ToArray();

			var v_dataReader = new Variable(typeof(IDataReader));
			// Starts after the transaction, so its first entry is the SQL string itself. The
			// binding loop skips that entry again, while the start trace still includes it. For
			// delegate (tx, sql, id), the trace shows two placeholders {0} and {1} for sql and id,
			// but only id becomes a command parameter, named 'id' after the .NET parameter.
			var v_parametros = p_parametros.Skip(1).Zip(p_campos.Skip(1), (p_parametro, p_campo) => new { Parametro = p_parametro, Campo = p_campo, ParametroBd = new Variable(typeof(IDataParameter)), Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType) })
				.ToArray();
			var v_resultado = new Variable(typeof(bool));
			// Each row is traced with tab-separated placeholders, for example '    {0}\t{1}'
			// filled from reader items 0 and 1. For a result type of
			// IEnumerable<Funcion.IProxyDataRecord>, the item constructor receives the open reader
			// itself. Any other result type builds the element from column values converted by
			// each property's descriptor.
			p_enumerador.Insertar(new Metodo(
					"MoveNext", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, typeof(bool),
					DefinicionParametroMetodo.ParametrosVacios,
					p_this => Sentencia.Si(
							// Comprobar si el enumerador ha sido inicializado
							Expresion.Igual(Expresion.Campo(p_this, p_estado), Expresion.Entero(0)),
							// Asignar capturar parámetros
							Sentencia.Asignacion(v_transaccion, Expresion.Campo(p_this, p_campos[0]))
								.Luego(Sentencia.Asignacion(v_sql, Expresion.Campo(p_this, p_campos[1])))
								.Luego(Sentencia.Asignacion(v_comando, Expresion.Llamada(Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)), "CreateCommand", typeof(IDbConnection))))
								// Asignar propiedades al comando
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Connection", typeof(IDbCommand)), Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction))))
								// Asignar transacción actual
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Transaction", typeof(IDbCommand)), v_transaccion))
								// Definir tipo de comando
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandType", typeof(IDbCommand)), Expresion.Entero((int)CommandType.Text)))
								// Asignar nombre y SQL al comando
								.Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandText", typeof(IDbCommand)), v_sql))
								// Obtener la colección de parámetros
								.Luego(Sentencia.Asignacion(v_coleccionParametros, Expresion.Propiedad(v_comando, "Parameters", typeof(IDbCommand))))
								// Iterar los parámetros de la consulta
								.Luego(v_parametros.Skip(1).Select(p_parametro => Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Luego(
												// Asignar el parámetro del comando
												Sentencia.Asignacion(p_parametro.ParametroBd, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
												// Agregarlo a la colección de parámetros
												Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList), p_parametro.ParametroBd)
											),
											// Asignar nombre del parámetro
											Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "ParameterName", typeof(IDataParameter)), Expresion.Texto(p_parametro.Parametro.Name))
										),
										// Inicializar parámetro
										DescriptorTipo.InicializacionParametroBd(p_parametro.Descriptor, p_parametro.ParametroBd, p_parametro.Parametro)
									),
									// Asignar valor del parámetro
									Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)), p_parametro.Descriptor.ComoValorBd(Expresion.Campo(p_this, p_parametro.Campo)))
								)))
								// Convertir los parámetros con nombre en posicionales
								.Luego(Sentencia.Llamada("ConvertNamedParametersToPositionalParameters", typeof(OleDbCommandExtensions), v_comando))
								// Asignar el comando al enumerador
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_comando), v_comando))
								// Trazar inicio si hay parámetros
								.LuegoSi(p_parametros.Skip(1).Any(), () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto(string.Format(">>> {0}({1})", p_nombreFuncion, p_parametros.Skip(1).Select((parameterInfo, index) => parameterInfo.IsDefined(typeof(OutAttribute), false) ? parameterInfo.Name : string.Format(ObtenerDescriptor(p_tipos, parameterInfo.ParameterType).FormatoLiteral, ("{" + index + "}"))).Aggregate((a, b) => a + ", " + b))), Expresion.Array<object>(p_campos.Skip(1).Select(p_campo => Expresion.ComoReferencia(Expresion.Campo(p_this, p_campo))).ToArray()))))
								// Trazar inicio si no hay parámetros
								.LuegoSi(!p_parametros.Skip(1).Any(), () => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto(string.Format(">>> {0}()", p_nombreFuncion))))
								// Ejecución
								.Luego(Sentencia.Asignacion(v_dataReader, Expresion.Llamada(v_comando, "ExecuteReader", typeof(IDbCommand))))
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_dataReader), v_dataReader))
								.Luego(Sentencia.Asignacion(v_crono, Expresion.Llamada("StartNew", typeof(Stopwatch))))
								// Cabecera
								.Luego(Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => propertyInfo.Name).Aggregate((a, b) => a + "\t" + b)}")))
								.Luego(Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => new string('-', propertyInfo.Name.Length)).Aggregate((a, b) => a + "\t" + b)}")))
								// Inicializar enumerador
								.Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_estado), Expresion.Entero(1))),
							// Recuperar el comando y el lector del enumerador
							Sentencia.Luego(
								Sentencia.Asignacion(v_comando, Expresion.Campo(p_this, p_comando)),
								Sentencia.Asignacion(v_dataReader, Expresion.Campo(p_this, p_dataReader))
							)
						)
						// Leer el siguiente registro
						.Luego(Sentencia.Asignacion(v_resultado, Expresion.Llamada(Expresion.Campo(p_this, p_dataReader), "Read", typeof(IDataReader))))
						.Luego(Sentencia.Si(Expresion.No(v_resultado), Sentencia.Return(Expresion.Entero(0))))
						// Trazar el registro leído
						.Luego(Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => "{" + index + "}").Aggregate((a, b) => a + "\t" + b)}"), Expresion.Array<object>(v_propiedades.Select((propertyInfo, index) => Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(index))).ToArray()))))
						// Establecer el registro actual al interactuar con el elemento del enumerador
						.LuegoSi(p_tipoResultado != typeof(IEnumerable<Funcion.IProxyDataRecord>), () => Sentencia.Asignacion(Expresion.Campo(p_this, p_current), Expresion.Instancia(p_tipoElemento, v_propiedades.Select((propertyInfo, index) => Expresion.ComoValorNet(Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(index)), ObtenerDescriptor(p_tipos, propertyInfo.PropertyType))).ToArray())))
						.LuegoSi(p_tipoResultado == typeof(IEnumerable<Funcion.IProxyDataRecord>), () => Sentencia.Asignacion(Expresion.Campo(p_this, p_current), Expresion.Instancia(p_tipoElemento, v_dataReader)))
						.Luego(Sentencia.Return(Expresion.Entero(1)))
				)
			);
		}

		/// <summary>
		/// Sentencia de llamada a un procedimiento no enumerable en la base de datos.
		/// </summary>
		/// <param name="p_tipos">Colección de descriptores de tipos.</param>
		/// <param name="p_nombreFuncion">Nombre de la función.</param>
		/// <param name="p_metodo">Método de ensamblado que llama.</param>
		/// <param name="p_parametros">Parámetros que precisa.</param>
		/// <param name="p_config">Configuración de la función.</param>
		/// <returns>Método dinámico que ejecuta la llamada.</returns>
		private static MetodoDinamico CrearMetodoNonQuery( IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, MethodInfo p_metodo, ParameterInfo[] p_parametros, Funcion.Config p_config )
		{
			// Stands for the first Invoke argument, the IDbTransaction whose connection creates
			// the command.
			var v_transaccion = new ParametroTransaccion();
			// Covers every parameter after the transaction: an expression over the emitted
			// method's argument, a local for its database parameter, and its descriptor.
			var v_parametros = p_parametros.Skip(1).Select(p_parametro => new { Parametro = Expresion.Parametro(p_parametro), ParametroBd = new Variable(typeof(IDataParameter)), Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType) })
				.ToArray();
			// Start trace example for procedure P with a (in), b (out) and c (in/out): '>>> P(' +
			// a's FormatoLiteral on '{0}' + ', b, c:=' + c's FormatoLiteral on '{1}' + ')', filled
			// with the converted values of a and c. The placeholder number is the parameter's
			// index in the input list built next.
			var v_parametrosDeSalida = v_parametros.Where(p_parametro => p_parametro.Parametro.DeSalida);
			// Materialised as a list because IndexOf on it supplies each value's placeholder
			// number in the start trace. Pure out parameters carry no value and are excluded.
			var v_parametrosDeEntrada = v_parametros.Where(p_parametro => p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida).ToList();
			// These three stay null when Invoke returns void. Their uses are guarded by the same
			// void check, except the final return, which receives the null variable in that case.
			Variable v_resultado = null;
			IDescriptorTipo v_descriptorResultado = null;
			Variable v_parametroResultado = null;
			if ( !p_metodo.ReturnType.Equals(typeof(void)) )
			{
				// Return-value descriptor; an unsupported return type fails here, while
				// generating.
				v_descriptorResultado = ObtenerDescriptor(p_tipos, p_metodo.ReturnType);
				// For a non-void procedure P, the closing trace reads '<<< P() = ' + the return
				// literal on '{0}' + '   // Tiempo transcurrido: {1}', filled with the converted
				// return value and the stopwatch's Elapsed. A void call writes '<<< P()   //
				// Tiempo transcurrido: {0}' instead.
				v_resultado = new Variable(p_metodo.ReturnType);
				// Return-value database parameter, added to the collection before any argument
				// parameter, with direction ReturnValue.
				v_parametroResultado = new Variable(typeof(IDataParameter));
			}
			// Disposed and set to null both on success and, through the outer catch, on failure.
			// If ExecuteNonQuery throws, the inner catch traces 'Error <type> al ejecutar P:'
			// followed by the message and stack trace on separate lines, then '!!! P()', and
			// rethrows. The outer catch then disposes this command and rethrows again.
			var v_comando = new Variable(typeof(IDbCommand));
			// Output parameters are traced one per line as '    name = value' using the
			// descriptor's literal format, after the command has been disposed. Their values are
			// read from the database parameter locals.
			var v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
			// Started just before the command is created and stopped after it is disposed; its
			// Elapsed value appears in the closing trace.
			var v_crono = new Variable(typeof(Stopwatch));
			// The emitted body runs in this order: start trace, stopwatch start, command creation
			// from the transaction's connection. Inside an outer try it sets connection,
			// transaction, StoredProcedure type and routine name, and adds the return parameter
			// when non-void. For each argument it creates, adds, names and initialises a
			// parameter, sets its direction, and assigns a value for in and in/out arguments. It
			// then executes, copies DeSalida values back through ComoValorNet, and reads the
			// return value. Afterwards it disposes the command, stops the stopwatch, writes the
			// output and result traces, and returns the result.
			var v_cuerpo = new Func<This, ISentencia>(p_this =>
				Sentencia.Luego(
					Sentencia.LuegoSi(
						Sentencia.LuegoSi(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Luego(
												Sentencia.Luego(
													Sentencia.Luego(
														// Trazar inicio con o sin parámetros
														Sentencia.LuegoSi(
															Sentencia.LuegoSi(
																Sentencia.Nop(),
																v_parametros.Any(),
																() => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto(string.Format(">>> {0}({1})", p_nombreFuncion, v_parametros.Select(p_parametro => p_parametro.Parametro.DeSalida || p_parametro.Parametro.DeEntradaSalida ? p_parametro.Parametro.Nombre + (p_parametro.Parametro.DeEntradaSalida ? ":=" + string.Format(p_parametro.Descriptor.FormatoLiteral, "{" + v_parametrosDeEntrada.IndexOf(p_parametro) + "}") : "") : string.Format(p_parametro.Descriptor.FormatoLiteral, "{" + v_parametrosDeEntrada.IndexOf(p_parametro) + "}")).Aggregate((a, b) => a + ", " + b))), Expresion.Array<object>(v_parametrosDeEntrada.Select(p_parametro => p_parametro.Descriptor.ComoValorBd(p_parametro.Parametro)).ToArray())))
															),
															!v_parametros.Any(),
															() => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto(string.Format(">>> {0}()", p_nombreFuncion)))
														),
														// Inicializar el crono
														Sentencia.Asignacion(v_crono, Expresion.Llamada("StartNew", typeof(Stopwatch)))
													),
													// Iniciar la preparación del comando
													Sentencia.Asignacion(v_comando, Expresion.Llamada(Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)), "CreateCommand", typeof(IDbConnection)))
												),
												Sentencia.Try(
													Sentencia.Luego(
														Sentencia.LuegoSi(
															Sentencia.Luego(
																Sentencia.Luego(
																	Sentencia.Luego(
																		Sentencia.LuegoSi(
																			// Carga de propiedades en el comando
																			Sentencia.Luego(
																				Sentencia.Luego(
																					Sentencia.Luego(
																						Sentencia.Luego(
																							// Asignar conexión del comando
																							Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Connection", typeof(IDbCommand)), Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction))),
																							// Asignar transacción del comando
																							Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Transaction", typeof(IDbCommand)), v_transaccion)
																						),
																						// Asignar tipo de comando
																						Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandType", typeof(IDbCommand)), Expresion.Entero((int)CommandType.StoredProcedure))
																					),
																					// Asignar texto de comando
																					Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandText", typeof(IDbCommand)), Expresion.Texto(p_nombreFuncion))
																				),
																				// Obtener colección de parámetros
																				Sentencia.Asignacion(v_coleccionParametros, Expresion.Propiedad(v_comando, "Parameters", typeof(IDbCommand)))
																			),
																			// Asignar parámetro de retorno si no es void
																			!p_metodo.ReturnType.Equals(typeof(void)),
																			() => Sentencia.Luego(
																				Sentencia.Luego(
																					Sentencia.Luego(
																						// Crear parámetro
																						Sentencia.Asignacion(v_parametroResultado, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
																						// Añadir a la colección de parámetros
																						Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList), v_parametroResultado)
																					),
																					// Inicializar parámetro
																					DescriptorTipo.InicializacionParametroBd(v_descriptorResultado, v_parametroResultado, p_metodo.ReturnParameter)
																				),
																				// Inicializar parámetro
																				Sentencia.Asignacion(Expresion.Propiedad(v_parametroResultado, "Direction", typeof(IDataParameter)), Expresion.Entero((int)ParameterDirection.ReturnValue))
																			)
																		),
																		// Asignar parámetros del procedimiento
																		v_parametros.Select(p_parametro =>
																			Sentencia.LuegoSi(
																				Sentencia.Luego(
																					Sentencia.Luego(
																						Sentencia.Luego(
																							Sentencia.Luego(
																								// Crear parámetro
																								Sentencia.Asignacion(p_parametro.ParametroBd, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
																								// Añadir a la colección de parámetros
																								Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList), p_parametro.ParametroBd)
																							),
																							// Asignar nombre del parámetro
																							Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "ParameterName", typeof(IDataParameter)), Expresion.Texto(p_parametro.Parametro.Nombre))
																						),
																						// Inicializar parámetro
																						p_parametro.Descriptor.InicializacionParametroBd(p_parametro.ParametroBd, p_parametro.Parametro)
																					),
																					// Asignar dirección del parámetro
																					Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Direction", typeof(IDataParameter)), Expresion.Entero((int)ObtenerDireccionParametroBd(p_parametro.Parametro)))
																				),
																				// Si es entrada o entrada/salida
																				p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida,
																				// Asignar valor del parámetro
																				() => Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)), p_parametro.Descriptor.ComoValorBd(p_parametro.Parametro))
																			)
																		)
																	),
																	Sentencia.Try(
																		// Ejecutar el comando
																		Sentencia.Llamada(v_comando, "ExecuteNonQuery", typeof(IDbCommand)),
																		// Trazar el error y relanzar la excepción
																		Sentencia.Catch<Exception>(p_excepcion => Sentencia.Luego(
																			Sentencia.Luego(
																				Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Texto(string.Format("Error {{0}} al ejecutar {0}:\n{{1}}\n{{2}}", p_nombreFuncion)), Expresion.Llamada(p_excepcion, "GetType", typeof(object)), Expresion.Propiedad(p_excepcion, "Message", typeof(Exception)), Expresion.Propiedad(p_excepcion, "StackTrace", typeof(Exception)))),
																				Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto(string.Format("!!! {0}()", p_nombreFuncion)))
																			),
																			Sentencia.Rethrow()
																		))
																	)
																),
																// Asignar el valor del parámetro de salida al parámetro
																v_parametrosDeSalida.Select(p_parametro => Sentencia.Asignacion(p_parametro.Parametro, Expresion.ComoValorNet(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)), p_parametro.Descriptor)))
															),
															// Si se debe asignar el resultado
															!p_metodo.ReturnType.Equals(typeof(void)),
															() => Sentencia.Asignacion(v_resultado, Expresion.ComoValorNet(Expresion.Propiedad(v_parametroResultado, "Value", typeof(IDataParameter)), v_descriptorResultado))
														),
														// Capturar excepciones
														Sentencia.Catch<Exception>(p_excepcion => Sentencia.Luego(Sentencia.Luego(Sentencia.Llamada(v_comando, "Dispose", typeof(IDisposable)), Sentencia.Asignacion(v_comando, Expresion.Nulo)), Sentencia.Rethrow()))
													)
												)
											),
											// Destruir comando
											Sentencia.Llamada(v_comando, "Dispose", typeof(IDisposable))
										),
										// Limpiar variable
										Sentencia.Asignacion(v_comando, Expresion.Nulo)
									),
									// Detener el crono
									Sentencia.Llamada(v_crono, "Stop", typeof(Stopwatch))
								),
								// Mostrar resultados de parámetros con salida
								v_parametrosDeSalida.Select(p_parametro => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto(string.Format("    {0} = {1}", p_parametro.Parametro.Nombre, string.Format(p_parametro.Descriptor.FormatoLiteral, "{0}"))), Expresion.Array<object>(Expresion.ComoReferencia(Expresion.ComoValorNet(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)), p_parametro.Descriptor))))))
							),
							// Mostrar resultados
							!p_metodo.ReturnType.Equals(typeof(void)),
							() => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)), Expresion.Texto(string.Format("<<< {0}() = {1}   // Tiempo transcurrido: {{1}}", p_nombreFuncion, string.Format(v_descriptorResultado.FormatoLiteral, "{0}"))), Expresion.Array<object>(Expresion.ComoReferencia(Expresion.ComoValorNet(Expresion.Propiedad(v_parametroResultado, "Value", typeof(IDataParameter)), v_descriptorResultado)), Expresion.ComoReferencia(Expresion.Propiedad(v_crono, "Elapsed", typeof(Stopwatch))))))
						),
						// Mostrar resultados si es void
						p_metodo.ReturnType.Equals(typeof(void)),
						() => Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Llamada("Format", typeof(string), Expresion.Texto(string.Format("<<< {0}()   // Tiempo transcurrido: {{0}}", p_nombreFuncion)), Expresion.ComoReferencia(Expresion.Propiedad(v_crono, "Elapsed", typeof(Stopwatch)))))
					),
					// Retornar el resultado
					Sentencia.Return(v_resultado)
				)
			);
			// The body becomes the delegate's implementation directly; unlike the enumerable path,
			// no type or assembly is emitted here.
			var v_metodoDinamico = new MetodoDinamico(p_metodo, v_cuerpo);
			return v_metodoDinamico;
		}

		/// <summary>
		/// Maps the parameter direction to ADO.NET: Entrada to Input, Salida to Output, and any
		/// other value to InputOutput.
		/// </summary>
		private static ParameterDirection ObtenerDireccionParametroBd( IParametro p_parametro )
		{
			switch ( p_parametro.Direccion )
			{
			case Direccion.Entrada:
				return ParameterDirection.Input;
			case Direccion.Salida:
				return ParameterDirection.Output;
			default:
				return ParameterDirection.InputOutput;
			}
		}
	}
}
