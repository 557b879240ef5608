/*
 * Turns delegate types into generated methods that run a database command inside a transaction,
 * with the delegate's first parameter reserved for that transaction. When Invoke returns
 * IEnumerable<T>, a new dynamic assembly receives two classes: an element class implementing T,
 * and a lazy enumerator that builds the command and opens a reader on its first MoveNext, yields
 * one element per row, and frees the reader and command in Dispose. Other return types get a
 * method that runs a stored procedure through ExecuteNonQuery and copies output and return values
 * back. The SQL-text variant handles only the enumerable case. IDescriptorTipo entries, keyed by
 * .NET type, convert values and format trace text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;
using static BRARETEC.B2B.Models.Funcion;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data;
using System.Globalization;
using System.Reflection.Emit;
using PropertyAttributes = System.Reflection.PropertyAttributes;

namespace BRARETEC.B2B.Models.Bd.OleDb
{
	/// <summary>
	/// Has no fields and keeps no state. The only public members are the two factory builders;
	/// every other method adds one generated type or method body to the delegate those builders
	/// produce.
	/// </summary>
	internal static class FactoriaMetodosOleDb
	{
		/// <summary>
		/// Returns a closure over the descriptor table. Each call of that closure with a delegate
		/// type and a Config runs Crear again, so nothing is cached here and repeated calls
		/// generate new code each time.
		/// </summary>
		public static Func<Type, Config, Delegate> CrearFactoria(IDictionary<Type, IDescriptorTipo> p_tipos, String p_tipoConexion)
		{
			return (p_tipoDelegado, p_config) => Crear(p_tipos, p_tipoDelegado, p_config, p_tipoConexion);
		}

		/// <summary>
		/// Reads the delegate's Invoke signature to decide what to generate. The procedure name
		/// comes from NombreAttribute when it is present, otherwise from the delegate type's simple
		/// name. For example, a delegate named ObtenerClientes without the attribute calls
		/// ObtenerClientes.
		/// </summary>
		private static Delegate Crear(IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, Config p_config, String p_tipoConexion)
		{
			MethodInfo v_metodo = p_tipoDelegado.GetMethod("Invoke");
			// SingleOrDefault yields null when the attribute is absent and throws if the type
			// carries more than one.
			NombreAttribute v_nombreAttribute = (NombreAttribute)p_tipoDelegado.GetCustomAttributes(typeof(NombreAttribute), false).SingleOrDefault();
			String v_nombreFuncion = (v_nombreAttribute == null) ? p_tipoDelegado.Name : v_nombreAttribute.Nombre;
			Type v_tipoResultado = v_metodo.ReturnType;
			ParameterInfo[] v_parametros = v_metodo.GetParameters();

			MetodoDinamico v_metodoDinamico;
			// Only a return type built from the IEnumerable<> definition itself selects the reader
			// path. List<T>, arrays and IList<T> are not that definition, so they fall through to
			// the non-query path.
			if (v_tipoResultado.IsGenericType && v_tipoResultado.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				v_metodoDinamico = CrearMetodoEnumerable(p_tipos, v_nombreFuncion, p_tipoDelegado, v_metodo, v_tipoResultado, v_parametros, p_config);
			else
				v_metodoDinamico = CrearMetodoNonQuery(p_tipos, v_nombreFuncion, v_metodo, v_parametros, p_config);
			return v_metodoDinamico.GenerarDelegado(p_tipoDelegado);
		}

		/// <summary>
		/// Same shape as CrearFactoria, but for delegates whose second argument carries SQL text
		/// instead of naming a stored procedure.
		/// </summary>
		public static Func<Type, Config, Delegate> CrearFactoriaSql(IDictionary<Type, IDescriptorTipo> p_tipos, String p_tipoConexion)
		{
			return (p_tipoDelegado, p_config) => CrearSql(p_tipos, p_tipoDelegado, p_config, p_tipoConexion);
		}

		/// <summary>
		/// NombreAttribute is not consulted here, because the command text arrives in the
		/// delegate's second argument at run time.
		/// </summary>
		private static Delegate CrearSql(IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, Config p_config, String p_tipoConexion)
		{
			MethodInfo v_metodo = p_tipoDelegado.GetMethod("Invoke");
			Type v_tipoResultado = v_metodo.ReturnType;
			ParameterInfo[] v_parametros = v_metodo.GetParameters();

			MetodoDinamico v_metodoDinamico;
			// Any return type other than IEnumerable<> throws NotImplementedException when the
			// code is built, before any database work.
			if (v_tipoResultado.IsGenericType && v_tipoResultado.GetGenericTypeDefinition() == typeof(IEnumerable<>))
				v_metodoDinamico = CrearMetodoEnumerableSql(p_tipos, p_tipoDelegado, v_metodo, v_tipoResultado, v_parametros, p_config);
			else
				throw new NotImplementedException();
			return v_metodoDinamico.GenerarDelegado(p_tipoDelegado);
		}

		/// <summary>
		/// Maps a .NET type to its descriptor, so every parameter, return and property type used by
		/// a delegate must be registered in p_tipos.
		/// </summary>
		private static IDescriptorTipo ObtenerDescriptor(IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipo)
		{
			// ref and out parameters report a by-ref type such as Int32&, so the element type is
			// looked up instead.
			if (p_tipo.IsByRef)
				p_tipo = p_tipo.GetElementType();
			// The IDictionary indexer throws KeyNotFoundException when no descriptor is registered
			// for the type.
			return p_tipos[p_tipo];
		}

		/// <summary>
		/// Builds the reader-backed implementation for a stored procedure. The enumerator needs the
		/// element type, because its MoveNext constructs elements. The delegate body needs the
		/// enumerator type, because it instantiates it. That is why the three steps are chained
		/// through callbacks that each receive the Type created by the previous step.
		/// </summary>
		private static MetodoDinamico CrearMetodoEnumerable(IDictionary<Type, IDescriptorTipo> p_tipos, String p_nombreFuncion, Type p_tipoDelegado, MethodInfo p_especificacionMetodo, Type p_tipoResultado, ParameterInfo[] p_parametros, Config p_config)
		{
			// Each delegate type gets its own run-only dynamic assembly and module, named from its
			// simple name, e.g. ObtenerClientes_Ensamblado and ObtenerClientes_Modulo.
			Ensamblado v_ensamblado = new Ensamblado($"{p_tipoDelegado.Name}_Ensamblado", AssemblyBuilderAccess.Run);
			Modulo v_modulo = v_ensamblado.DefinirModulo($"{p_tipoDelegado.Name}_Modulo");
			MetodoDinamico v_metodoDinamico = null;

			// The element type is defined first; its callback defines the enumerator, and the
			// enumerator's callback builds the method body.
			CrearTipoElemento(v_modulo, p_tipoDelegado, p_tipoResultado, p_config, p_tipoElemento =>
				CrearTipoEnumerador(p_tipos, v_modulo, p_nombreFuncion, p_tipoDelegado, p_parametros, p_tipoResultado, p_tipoElemento, p_config, p_tipoEnumerador =>
				{
					ParametroTransaccion v_transaccion = new ParametroTransaccion();
					// Enumerable.Empty(...).DefaultIfEmpty(x) yields exactly one item, x. The
					// argument list is therefore the transaction parameter followed by Invoke's
					// parameters from the second one on. For Invoke(IDbTransaction t, int id,
					// string code) it is [transaction, id, code], matching the enumerator
					// constructor's parameter list.
					IParametro[] v_parametros = Enumerable.Empty<IParametro>()
						.DefaultIfEmpty(v_transaccion)
						.Concat(p_especificacionMetodo.GetParameters().Skip(1).Select(p_info => Expresion.Parametro(p_info)))
						.ToArray();
					// The generated delegate body does no database work; it only constructs and
					// returns the enumerator, so the procedure runs later, on the first MoveNext.
					v_metodoDinamico = new MetodoDinamico(p_especificacionMetodo, p_this =>
						Sentencia.Return(Expresion.Instancia(p_tipoEnumerador, v_parametros))
					);
				})
			);

			// v_metodoDinamico is assigned only inside the innermost callback. This return
			// therefore depends on the callbacks having run by the time Generar finishes;
			// otherwise it returns null.
			v_ensamblado.Generar();
			return v_metodoDinamico;
		}

		/// <summary>
		/// Emits the enumerator class, which stores the delegate's arguments in fields and keeps a
		/// two-state machine. estado_ is 0 until the first MoveNext has created the command and
		/// reader, then 1. command_ and dataReader_ keep those objects alive between MoveNext calls
		/// until Dispose releases them.
		/// </summary>
		private static void CrearTipoEnumerador(IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo, String p_nombreFuncion, Type p_tipoDelegado, ParameterInfo[] p_parametros, Type p_tipoResultado, Type p_tipoElemento, Config p_config, Action<Type> p_callback)
		{
			Type v_enumeradorGenerico = typeof(IEnumerator<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			Type v_enumerableGenerico = typeof(IEnumerable<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			// The same class acts as both sequence and cursor: the delegate hands it out as
			// IEnumerable<T>, and IDisposable lets foreach release the reader.
			Type[] v_interfaces = new Type[]
			{
				v_enumeradorGenerico,
				typeof(IEnumerator),
				v_enumerableGenerico,
				typeof(System.Collections.IEnumerable),
				typeof(IDisposable),
			};
			// p_callback receives the created enumerator Type, which CrearMetodoEnumerable needs
			// to build the delegate body.
			Tipo v_enumerador = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Enumerador", TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object), v_interfaces, p_callback);
			// Defines one private field per Invoke parameter, in declaration order, named with a
			// trailing underscore (id becomes id_). Field 0 therefore holds the transaction, and
			// MoveNext reads every argument back from these fields.
			Campo[] v_campos = p_parametros.Select(p_parametro => v_enumerador.DefinirCampo($"{p_parametro.Name}_", p_parametro.ParameterType, FieldAttributes.Private)).ToArray();
			// Holds 0 before the command has run and 1 once the reader is open; MoveNext compares
			// it with 0 to choose between setup and resuming.
			Campo v_estado = v_enumerador.DefinirCampo("estado_", typeof(int), FieldAttributes.Private);
			Type v_tipoInterfazElemento = p_tipoResultado.GetGenericArguments()[0];
			// Typed as the element interface T rather than the generated element class, so both
			// Current getters can return it directly.
			Campo v_current = v_enumerador.DefinirCampo("current_", v_tipoInterfazElemento, FieldAttributes.Private);
			Campo v_comando = v_enumerador.DefinirCampo("command_", typeof(IDbCommand), FieldAttributes.Private);
			Campo v_dataReader = v_enumerador.DefinirCampo("dataReader_", typeof(IDataReader), FieldAttributes.Private);

			// Copies every argument into its field and resets the state and cached objects.
			// FamANDAssem | Family is 2 | 4 = 6, the value of MethodAttributes.Public, so the
			// constructor is public. Argument i of Invoke is read at position i + 1, because
			// position 0 of an instance constructor is this.
			Constructor v_constructor = new Constructor(
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig,
				CallingConventions.Standard,
				v_enumerador.builder,
				p_parametros.Select(p_parametro => p_parametro.ParameterType).ToArray(),
				p_this => Sentencia.Nop()
					.Luego(p_parametros.Zip(v_campos, (p_parametro, p_campo) => Sentencia.Asignacion(p_this.Campo(p_campo), Expresion.Parametro(p_parametro, p_parametro.Position + 1))))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_estado), Expresion.Entero(0)))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_current), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_comando), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_dataReader), Expresion.Nulo))
					.Luego(Sentencia.Return())
			);
			v_enumerador.Insertar(v_constructor);

			// Implements the non-generic IEnumerator.Current as a private getter returning object.
			// VtableLayoutMask has the value of NewSlot (0x0100), so with Virtual and Final the
			// getter gets its own sealed slot. Being private, it is tied to the interface only
			// through the getter handed to Sobrecarga.
			v_enumerador.Insertar(new Propiedad(
				"Current",
				PropertyAttributes.None,
				new Metodo("get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.VtableLayoutMask | MethodAttributes.Virtual, typeof(object), DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return(p_this.Campo(v_current))
				).Sobrecarga(typeof(IEnumerator).GetProperty("Current").GetGetMethod())
			));

			// Reset throws NotSupportedException, so a used instance cannot be rewound; starting
			// over means calling GetEnumerator, which builds a new instance.
			v_enumerador.Insertar(new Metodo(
				"Reset",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(void),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Luego(Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))), Sentencia.Return())
			));

			// Implements the typed IEnumerator<T>.Current from the same current_ field. It returns
			// null before the first successful MoveNext and keeps the last row after Read has
			// reported the end.
			v_enumerador.Insertar(new Propiedad(
				"Current",
				PropertyAttributes.None,
				new Metodo("get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.VtableLayoutMask | MethodAttributes.Virtual, v_tipoInterfazElemento, DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return(p_this.Campo(v_current))
				).Sobrecarga(v_enumeradorGenerico.GetProperty("Current").GetGetMethod())
			));

			// MoveNext is emitted separately because it holds all the database work; it needs the
			// argument fields and the four state fields just defined.
			CrearMetodo__IEnumerator_MoveNext(p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando, v_dataReader, p_config);

			// This non-generic GetEnumerator body throws NotSupportedException; only the generic
			// GetEnumerator below produces a working enumerator.
			v_enumerador.Insertar(new Metodo(
				"GetEnumerator",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(IEnumerator),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Luego(Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))), Sentencia.Return())
			));

			// Returns a new enumerator built from this instance's argument fields, so its state
			// starts at 0. Each foreach therefore executes the procedure again, and the instance
			// returned by the delegate is never advanced by foreach itself.
			v_enumerador.Insertar(new Metodo(
				"GetEnumerator",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				v_enumeradorGenerico,
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Return(Expresion.Instancia(v_constructor, v_campos.Select(p_campo => p_this.Campo(p_campo)).ToArray()))
			).Sobrecarga(v_enumerableGenerico.GetMethod("GetEnumerator")));

			// Disposes the reader before the command and clears each field, so a second Dispose
			// skips both. It then writes the closing '<<< name()' trace line, which appears on
			// every call, even if MoveNext never ran.
			v_enumerador.Insertar(new Metodo(
				"Dispose",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(void),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Luego(Sentencia.Luego(Sentencia.Luego(
					Sentencia.Si(
						Expresion.No(Expresion.Igual(p_this.Campo(v_dataReader), Expresion.Nulo)),
						Sentencia.Luego(
							Sentencia.Llamada(p_this.Campo(v_dataReader), nameof(IDisposable.Dispose), typeof(IDisposable)),
							Sentencia.Asignacion(p_this.Campo(v_dataReader), Expresion.Nulo)
						)
					),
					Sentencia.Si(
						Expresion.No(Expresion.Igual(p_this.Campo(v_comando), Expresion.Nulo)),
						Sentencia.Luego(
							Sentencia.Llamada(p_this.Campo(v_comando), nameof(IDisposable.Dispose), typeof(IDisposable)),
							Sentencia.Asignacion(p_this.Campo(v_comando), Expresion.Nulo)
						)
					)
				),
				Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto($"<<< {p_nombreFuncion}()"))),
				Sentencia.Return()
				)
			));
		}

		/// <summary>
		/// Emits MoveNext for the stored-procedure enumerator. The first call builds and runs the
		/// command. Each call then reads one row, converts it into a new element and returns true,
		/// or returns false once Read does. The Variable objects are locals of the generated
		/// method, so their values do not survive between calls.
		/// </summary>
		private static void CrearMetodo__IEnumerator_MoveNext(IDictionary<Type, IDescriptorTipo> p_tipos, String p_nombreFuncion, Type p_tipoResultado, ParameterInfo[] p_parametros, Type p_tipoElemento, Tipo p_enumerador, Campo[] p_campos, Campo p_estado, Campo p_current, Campo p_comando, Campo p_dataReader, Config p_config)
		{
			// These locals are refilled on every call: on the first from the setup code, and later
			// from command_ and dataReader_.
			Variable v_comando = new Variable(typeof(IDbCommand));
			Variable v_transaccion = new Variable(typeof(IDbTransaction));
			Variable v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
			Variable v_crono = new Variable(typeof(Stopwatch));
			// Property order fixes column order. Property i is read from column i of the result
			// set, and the element constructor takes its arguments in the same order, so the order
			// GetProperties returns must match the procedure's columns.
			PropertyInfo[] v_propiedades = p_tipoResultado.GetGenericArguments().SelectMany(p_interfazElemento => p_interfazElemento.GetProperties()).ToArray();
			Variable v_dataReader = new Variable(typeof(IDataReader));
			// Pairs each parameter after the transaction with its field (both sequences skip index
			// 0). Each pair gets its own IDataParameter local and a descriptor, looked up here, so
			// an unregistered type fails before the method is inserted.
			var v_parametros = p_parametros.Skip(1).Zip(p_campos.Skip(1), (p_parametro, p_campo) => new { Parametro = p_parametro, Campo = p_campo, ParametroBd = new Variable(typeof(IDataParameter)), Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType) }).ToArray();
			// Precomputes each property's descriptor and its column ordinal; for example, the
			// third property gets Posicion 2.
			var v_columnas = v_propiedades.Select((p_propiedad, p_indice) => new { Descriptor = ObtenerDescriptor(p_tipos, p_propiedad.PropertyType), Posicion = p_indice }).ToArray();
			// Receives the bool returned by IDataReader.Read.
			Variable v_resultado = new Variable(typeof(Boolean));

			// Uses the same attribute set as the other interface members: public (2 | 4), plus
			// new-slot, virtual and sealed.
			p_enumerador.Insertar(new Metodo(
				"MoveNext",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(bool),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this =>
				{
					// Setup first takes the transaction from field 0 and creates a command on the
					// transaction's connection. It binds the command to that connection and
					// transaction and makes it a stored-procedure call named after the function.
					// It then adds one parameter per remaining argument, in declaration order,
					// each valued through its descriptor's ComoValorBd; no ParameterName is set,
					// so only order identifies them. The command goes into command_ before
					// execution, so Dispose can release it even if ExecuteReader throws.
					ISentencia v_preparacion = Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Luego(
												Sentencia.Luego(
													Sentencia.Asignacion(v_transaccion, p_this.Campo(p_campos[0])),
													Sentencia.Asignacion(v_comando, Expresion.Llamada(Expresion.Propiedad(v_transaccion, nameof(IDbTransaction.Connection), typeof(IDbTransaction)), nameof(IDbConnection.CreateCommand), typeof(IDbConnection)))
												),
												Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.Connection), typeof(IDbCommand)), Expresion.Propiedad(v_transaccion, nameof(IDbTransaction.Connection), typeof(IDbTransaction)))
											),
											Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.Transaction), typeof(IDbCommand)), v_transaccion)
										),
										Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.CommandType), typeof(IDbCommand)), Expresion.Entero((int) CommandType.StoredProcedure))
									),
									Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.CommandText), typeof(IDbCommand)), Expresion.Texto(p_nombreFuncion))
								),
								Sentencia.Asignacion(v_coleccionParametros, Expresion.Propiedad(v_comando, nameof(IDbCommand.Parameters), typeof(IDbCommand)))
							),
							v_parametros.Select(p_parametro =>
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Asignacion(p_parametro.ParametroBd, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
											Sentencia.Llamada(v_coleccionParametros, "Add", typeof(System.Collections.IList), p_parametro.ParametroBd)
										),
										DescriptorTipo.InicializacionParametroBd(p_parametro.Descriptor, p_parametro.ParametroBd, p_parametro.Parametro)
									),
									Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.Value), typeof(IDataParameter)), p_parametro.Descriptor.ComoValorBd(p_this.Campo(p_parametro.Campo)))
								)
							)
						),
						Sentencia.Asignacion(p_this.Campo(p_comando), v_comando)
					);

					// This entry trace does not depend on Config.Traza. The conditions are plain
					// booleans evaluated while the code is built, so only one of the first two
					// lines is generated. With arguments, it is a String.Format template such as
					// '>>> Proc({0}, {1})' filled with the boxed argument fields, and out
					// parameters show their name instead of a placeholder. Without arguments, it
					// is '>>> Proc()'. When Traza is off, an extra '>>> Sin trazas' line follows.
					ISentencia v_trazaEntrada = Sentencia.LuegoSi(
						Sentencia.LuegoSi(
							Sentencia.LuegoSi(
								v_preparacion,
								p_parametros.Skip(1).Any(),
								() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
									Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
									Expresion.Texto(String.Format(">>> {0}({1})", p_nombreFuncion, p_parametros.Skip(1).Select((p_parametro, p_indice) => p_parametro.IsDefined(typeof(OutAttribute), false) ? p_parametro.Name : String.Format(ObtenerDescriptor(p_tipos, p_parametro.ParameterType).FormatoLiteral, "{" + p_indice + "}")).Aggregate((a, b) => a + ", " + b))),
									Expresion.Array<object>(p_campos.Skip(1).Select(p_campo => Expresion.ComoReferencia(p_this.Campo(p_campo))).ToArray())
								))
							),
							!p_parametros.Skip(1).Any(),
							() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto($">>> {p_nombreFuncion}()"))
						),
						!p_config.Traza,
						() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto(">>> Sin trazas"))
					);

					// ExecuteReader runs inside a try whose catch throws a SpyroException built
					// from the caught message and the function name. On success the reader is kept
					// in dataReader_ and a stopwatch is started.
					ISentencia v_ejecucion = Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								v_trazaEntrada,
								Sentencia.Try(
									Sentencia.Asignacion(v_dataReader, Expresion.Llamada(v_comando, "ExecuteReader", typeof(IDbCommand))),
									new Catch[]
									{
										Sentencia.Catch<Exception>(p_excepcion => Sentencia.Throw(Expresion.Instancia(typeof(SpyroException), Expresion.Propiedad(p_excepcion, nameof(Exception.Message), typeof(Exception)), Expresion.Texto(p_nombreFuncion))))
									}
								)
							),
							Sentencia.Asignacion(p_this.Campo(p_dataReader), v_dataReader)
						),
						Sentencia.Asignacion(v_crono, Expresion.Llamada(nameof(Stopwatch.StartNew), typeof(Stopwatch)))
					);

					// First-call block: setup and execution, then, only when Traza is set, a
					// tab-separated header of property names and a dashed underline of matching
					// widths. For properties Id and Nombre this prints '    Id\tNombre' above '
					// --\t------'. Finally estado_ becomes 1, so later calls skip all of this; if
					// ExecuteReader throws, estado_ stays 0.
					ISentencia v_primeraVez = Sentencia.Luego(
						Sentencia.LuegoSi(
							Sentencia.LuegoSi(
								v_ejecucion,
								p_config.Traza,
								() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto(String.Format("    {0}", v_propiedades.Select(p_propiedad => p_propiedad.Name).Aggregate((a, b) => a + "\t" + b))))
							),
							p_config.Traza,
							() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto(String.Format("    {0}", v_propiedades.Select(p_propiedad => new string('-', p_propiedad.Name.Length)).Aggregate((a, b) => a + "\t" + b))))
						),
						Sentencia.Asignacion(p_this.Campo(p_estado), Expresion.Entero(1))
					);

					// Dispatches on estado_: 0 runs the first-call block; otherwise the command
					// and reader locals are reloaded from their fields. Read is called on
					// dataReader_ and wrapped like ExecuteReader. A false result returns 0, which
					// is false for the bool return, and leaves current_ holding the previous row.
					ISentencia v_lectura = Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Si(
								Expresion.Igual(p_this.Campo(p_estado), Expresion.Entero(0)),
								v_primeraVez,
								Sentencia.Luego(
									Sentencia.Asignacion(v_comando, p_this.Campo(p_comando)),
									Sentencia.Asignacion(v_dataReader, p_this.Campo(p_dataReader))
								)
							),
							Sentencia.Try(
								Sentencia.Asignacion(v_resultado, Expresion.Llamada(p_this.Campo(p_dataReader), "Read", typeof(IDataReader))),
								new Catch[]
								{
									Sentencia.Catch<Exception>(p_excepcion => Sentencia.Throw(Expresion.Instancia(typeof(SpyroException), Expresion.Propiedad(p_excepcion, nameof(Exception.Message), typeof(Exception)), Expresion.Texto(p_nombreFuncion))))
								}
							)
						),
						Sentencia.Si(
							Expresion.No(v_resultado),
							Sentencia.Return(Expresion.Entero(0))
						)
					);

					// Row step: when Traza is set, the raw column values are traced tab-separated
					// through IDataRecord's indexer (get_Item by ordinal). A new element is then
					// created from each column i converted by its descriptor's ComoValorNet and
					// stored in current_, and 1 (true) is returned.
					return Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.LuegoSi(
								v_lectura,
								p_config.Traza,
								() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
									Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
									Expresion.Texto(String.Format("    {0}", v_propiedades.Select((p_propiedad, p_indice) => "{" + p_indice + "}").Aggregate((a, b) => a + "\t" + b))),
									Expresion.Array<object>(v_propiedades.Select((p_propiedad, p_indice) => Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(p_indice))).ToArray())
								))
							),
							Sentencia.Asignacion(p_this.Campo(p_current), Expresion.Instancia(p_tipoElemento, v_columnas.Select(p_propiedad => Expresion.ComoValorNet(Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(p_propiedad.Posicion)), p_propiedad.Descriptor)).ToArray()))
						),
						Sentencia.Return(Expresion.Entero(1))
					);
				}
			));
		}

		/// <summary>
		/// Emits the sealed element class '&lt;Delegate&gt;_Item', derived from object and
		/// implementing every generic argument of the result type. It has one private field per
		/// interface property, a constructor taking the values in property order, and a getter per
		/// field. Nothing in the class changes a field after construction.
		/// </summary>
		private static void CrearTipoElemento(Modulo p_modulo, Type p_tipoDelegado, Type p_tipoResultado, Config p_config, Action<Type> p_callback)
		{
			Type[] v_interfaces = p_tipoResultado.GetGenericArguments();
			// p_callback receives the created element Type, so the enumerator can be built against
			// it.
			Tipo v_tipo = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Item", TypeAttributes.Sealed, typeof(object), v_interfaces, p_callback);
			// Uses the same SelectMany and GetProperties order as MoveNext, which is what lines
			// constructor arguments up with column ordinals.
			PropertyInfo[] v_propiedades = v_interfaces.SelectMany(p_tipoElemento => p_tipoElemento.GetProperties()).ToArray();
			// Each field is named with a leading underscore, e.g. Nombre becomes _Nombre.
			Campo[] v_campos = v_propiedades.Select(p_propiedad => v_tipo.DefinirCampo($"_{p_propiedad.Name}", p_propiedad.PropertyType, FieldAttributes.Private)).ToArray();

			// The constructor is public (2 | 4) and assigns argument i to field i, reading it at
			// position i + 1 because position 0 is this. Each parameter takes its field's name and
			// type and is marked as input.
			v_tipo.Insertar(new Constructor(
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName,
				CallingConventions.HasThis,
				v_tipo.builder,
				v_propiedades.Select(p_propiedad => p_propiedad.PropertyType).ToArray(),
				p_this => Sentencia.Luego(
					Sentencia.Luego(
						Sentencia.Nop(),
						v_campos
							.Select((p_campo, p_indice) => new { Parametro = Expresion.Parametro(p_indice + 1, p_campo.Nombre, p_campo.Tipo, Direccion.Entrada, null), Campo = p_this.Campo(p_campo) })
							.Select(p_par => Sentencia.Asignacion(p_par.Campo, p_par.Parametro))
					),
					Sentencia.Return()
				)
			));

			// Each property gets only a getter, get_<Name>, of the field's type. It is public,
			// virtual, sealed and new-slot, so it can implement the interface property of the same
			// name.
			v_tipo.Insertar(v_propiedades
				.Zip(v_campos, (p_info, p_campo) => new { Nombre = p_info.Name, Campo = p_campo })
				.Select(p_par => new Propiedad(
					p_par.Nombre,
					PropertyAttributes.None,
					new Metodo($"get_{p_par.Nombre}", MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Final | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.SpecialName, p_par.Campo.Tipo, DefinicionParametroMetodo.ParametrosVacios, p_this =>
						Sentencia.Return(p_this.Campo(p_par.Campo))
					)
				))
			);
		}

		/// <summary>
		/// SQL-text counterpart of CrearMetodoEnumerable: Invoke starts with the transaction and
		/// the SQL string, and any further parameters become named command parameters.
		/// </summary>
		private static MetodoDinamico CrearMetodoEnumerableSql(IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, MethodInfo p_especificacionMetodo, Type p_tipoResultado, ParameterInfo[] p_parametros, Config p_config)
		{
			// Checked when the code is built: fewer than two parameters throws
			// InvalidOperationException before any type is defined.
			if (p_parametros.Length < 2)
				throw new InvalidOperationException("No puede crearse función si no tiene al menos los parámetros transacción y sql de tipo IDbTransaction y string respectivamente");
			// The '_Sql' suffix appears only in trace lines, e.g. ObtenerDatos_Sql; the command
			// text is the SQL argument, not this name.
			string v_nombreFuncion = $"{p_tipoDelegado.Name}_Sql";
			Ensamblado v_ensamblado = new Ensamblado($"{p_tipoDelegado.Name}_Ensamblado", AssemblyBuilderAccess.Run);
			Modulo v_modulo = v_ensamblado.DefinirModulo($"{p_tipoDelegado.Name}_Modulo");
			MetodoDinamico v_metodoDinamico = null;

			// Uses the same callback chain as the stored-procedure path. Config does not reach
			// this enumerator, so its traces do not depend on Traza.
			CrearTipoElemento(v_modulo, p_tipoDelegado, p_tipoResultado, p_config, p_tipoElemento =>
				CrearTipoEnumeradorSql(p_tipos, v_modulo, v_nombreFuncion, p_tipoDelegado, p_parametros, p_tipoResultado, p_tipoElemento, p_tipoEnumerador =>
				{
					ParametroTransaccion v_transaccion = new ParametroTransaccion();
					// Builds the same argument list: the transaction parameter, then Invoke's
					// parameters from the second on, which here begins with the SQL text.
					IParametro[] v_parametros = Enumerable.Empty<IParametro>()
						.DefaultIfEmpty(v_transaccion)
						.Concat(p_especificacionMetodo.GetParameters().Skip(1).Select(p_info => Expresion.Parametro(p_info)))
						.ToArray();
					v_metodoDinamico = new MetodoDinamico(p_especificacionMetodo, p_this =>
						Sentencia.Return(Expresion.Instancia(p_tipoEnumerador, v_parametros))
					);
				})
			);

			v_ensamblado.Generar();
			return v_metodoDinamico;
		}

		/// <summary>
		/// Emits the enumerator for the SQL-text path. Its fields, constructor, Current, Reset,
		/// GetEnumerator and Dispose members are built as in CrearTipoEnumerador; only MoveNext
		/// differs.
		/// </summary>
		private static void CrearTipoEnumeradorSql(IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo, String p_nombreFuncion, Type p_tipoDelegado, ParameterInfo[] p_parametros, Type p_tipoResultado, Type p_tipoElemento, Action<Type> p_callback)
		{
			Type v_enumeradorGenerico = typeof(IEnumerator<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			Type v_enumerableGenerico = typeof(IEnumerable<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
			Type[] v_interfaces = new Type[]
			{
				v_enumeradorGenerico,
				typeof(IEnumerator),
				v_enumerableGenerico,
				typeof(System.Collections.IEnumerable),
				typeof(IDisposable),
			};
			Tipo v_enumerador = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Enumerador", TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof(object), v_interfaces, p_callback);
			// Field order follows Invoke, so for (IDbTransaction t, string sql, int id) the fields
			// are t_, sql_ and id_; MoveNext reads fields 0 and 1 by index.
			Campo[] v_campos = p_parametros.Select(p_parametro => v_enumerador.DefinirCampo($"{p_parametro.Name}_", p_parametro.ParameterType, FieldAttributes.Private)).ToArray();
			Campo v_estado = v_enumerador.DefinirCampo("estado_", typeof(int), FieldAttributes.Private);
			Type v_tipoInterfazElemento = p_tipoResultado.GetGenericArguments()[0];
			Campo v_current = v_enumerador.DefinirCampo("current_", v_tipoInterfazElemento, FieldAttributes.Private);
			Campo v_comando = v_enumerador.DefinirCampo("command_", typeof(IDbCommand), FieldAttributes.Private);
			Campo v_dataReader = v_enumerador.DefinirCampo("dataReader_", typeof(IDataReader), FieldAttributes.Private);

			// The constructor is public (2 | 4 = 6). It copies each argument from position i + 1
			// into its field and sets estado_ to 0.
			Constructor v_constructor = new Constructor(
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig,
				CallingConventions.Standard,
				v_enumerador.builder,
				p_parametros.Select(p_parametro => p_parametro.ParameterType).ToArray(),
				p_this => Sentencia.Nop()
					.Luego(p_parametros.Zip(v_campos, (p_parametro, p_campo) => Sentencia.Asignacion(p_this.Campo(p_campo), Expresion.Parametro(p_parametro, p_parametro.Position + 1))))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_estado), Expresion.Entero(0)))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_current), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_comando), Expresion.Nulo))
					.Luego(Sentencia.Asignacion(p_this.Campo(v_dataReader), Expresion.Nulo))
					.Luego(Sentencia.Return())
			);
			v_enumerador.Insertar(v_constructor);

			// Implements the object-typed IEnumerator.Current as a private getter bound through
			// Sobrecarga, returning current_.
			v_enumerador.Insertar(new Propiedad(
				"Current",
				PropertyAttributes.None,
				new Metodo("get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.VtableLayoutMask | MethodAttributes.Virtual, typeof(object), DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return(p_this.Campo(v_current))
				).Sobrecarga(typeof(IEnumerator).GetProperty("Current").GetGetMethod())
			));

			// Throws NotSupportedException; calling GetEnumerator is the only way to start over.
			v_enumerador.Insertar(new Metodo(
				"Reset",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(void),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Luego(Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))), Sentencia.Return())
			));

			// Implements the typed Current from the same field; it returns null until the first
			// successful MoveNext.
			v_enumerador.Insertar(new Propiedad(
				"Current",
				PropertyAttributes.None,
				new Metodo("get_Current", MethodAttributes.Private | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.VtableLayoutMask | MethodAttributes.Virtual, v_tipoInterfazElemento, DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return(p_this.Campo(v_current))
				).Sobrecarga(v_enumeradorGenerico.GetProperty("Current").GetGetMethod())
			));

			// Emits MoveNext without Config, so every trace line in it is written unconditionally.
			CrearMetodo__IEnumerator_MoveNextSql(p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando, v_dataReader);

			// This non-generic body throws NotSupportedException; only the generic GetEnumerator
			// below yields an enumerator.
			v_enumerador.Insertar(new Metodo(
				"GetEnumerator",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(IEnumerator),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Luego(Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException))), Sentencia.Return())
			));

			// Returns a new instance from the stored arguments, so each enumeration runs the SQL
			// again from state 0.
			v_enumerador.Insertar(new Metodo(
				"GetEnumerator",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				v_enumeradorGenerico,
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Return(Expresion.Instancia(v_constructor, v_campos.Select(p_campo => p_this.Campo(p_campo)).ToArray()))
			).Sobrecarga(v_enumerableGenerico.GetMethod("GetEnumerator")));

			// Releases the reader, then the command, clearing each field, and writes '<<<
			// Name_Sql()' on every call.
			v_enumerador.Insertar(new Metodo(
				"Dispose",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(void),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this => Sentencia.Luego(Sentencia.Luego(Sentencia.Luego(
					Sentencia.Si(
						Expresion.No(Expresion.Igual(p_this.Campo(v_dataReader), Expresion.Nulo)),
						Sentencia.Luego(
							Sentencia.Llamada(p_this.Campo(v_dataReader), nameof(IDisposable.Dispose), typeof(IDisposable)),
							Sentencia.Asignacion(p_this.Campo(v_dataReader), Expresion.Nulo)
						)
					),
					Sentencia.Si(
						Expresion.No(Expresion.Igual(p_this.Campo(v_comando), Expresion.Nulo)),
						Sentencia.Luego(
							Sentencia.Llamada(p_this.Campo(v_comando), nameof(IDisposable.Dispose), typeof(IDisposable)),
							Sentencia.Asignacion(p_this.Campo(v_comando), Expresion.Nulo)
						)
					)
				),
				Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto($"<<< {p_nombreFuncion}()"))),
				Sentencia.Return()
				)
			));
		}

		/// <summary>
		/// Emits MoveNext for the SQL-text enumerator. Unlike the stored-procedure version, the
		/// command text comes from field 1, the parameters are named, and every trace line is
		/// written. Exceptions from ExecuteReader and Read propagate as thrown.
		/// IEnumerable&lt;IProxyDataRecord&gt; results get their own element construction.
		/// </summary>
		private static void CrearMetodo__IEnumerator_MoveNextSql(IDictionary<Type, IDescriptorTipo> p_tipos, String p_nombreFuncion, Type p_tipoResultado, ParameterInfo[] p_parametros, Type p_tipoElemento, Tipo p_enumerador, Campo[] p_campos, Campo p_estado, Campo p_current, Campo p_comando, Campo p_dataReader)
		{
			Variable v_comando = new Variable(typeof(IDbCommand));
			Variable v_transaccion = new Variable(typeof(IDbTransaction));
			Variable v_sql = new Variable(typeof(string));
			Variable v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
			Variable v_crono = new Variable(typeof(Stopwatch));
			PropertyInfo[] v_propiedades = p_tipoResultado.GetGenericArguments().SelectMany(p_interfazElemento => p_interfazElemento.GetProperties()).ToArray();
			Variable v_dataReader = new Variable(typeof(IDataReader));
			// The pairs start after the transaction, so entry 0 is the SQL text, and its
			// descriptor is still looked up: string must be registered in p_tipos. The setup below
			// skips this entry when creating command parameters, while the entry trace includes
			// the SQL text among the traced arguments.
			var v_parametros = p_parametros.Skip(1).Zip(p_campos.Skip(1), (p_parametro, p_campo) => new { Parametro = p_parametro, Campo = p_campo, ParametroBd = new Variable(typeof(IDataParameter)), Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType) }).ToArray();
			Variable v_resultado = new Variable(typeof(Boolean));

			p_enumerador.Insertar(new Metodo(
				"MoveNext",
				MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Final,
				typeof(bool),
				DefinicionParametroMetodo.ParametrosVacios,
				p_this =>
				{
					// Setup first takes the transaction from field 0 and the SQL from field 1. It
					// creates a Text command on the transaction's connection and binds it to that
					// transaction. It then adds one parameter per argument after the SQL, named
					// after the .NET parameter, initialised by its descriptor and valued through
					// ComoValorBd. Once all parameters exist, the command is passed to
					// OleDbCommandExtensions.ConvertNamedParametersToPositionalParameters and
					// finally stored in command_. For Invoke(t, sql, int id) the command has one
					// parameter, named id.
					ISentencia v_preparacion = Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Luego(
												Sentencia.Luego(
													Sentencia.Luego(
														Sentencia.Luego(
															Sentencia.Asignacion(v_transaccion, p_this.Campo(p_campos[0])),
															Sentencia.Asignacion(v_sql, p_this.Campo(p_campos[1]))
														),
														Sentencia.Asignacion(v_comando, Expresion.Llamada(Expresion.Propiedad(v_transaccion, nameof(IDbTransaction.Connection), typeof(IDbTransaction)), nameof(IDbConnection.CreateCommand), typeof(IDbConnection)))
													),
													Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.Connection), typeof(IDbCommand)), Expresion.Propiedad(v_transaccion, nameof(IDbTransaction.Connection), typeof(IDbTransaction)))
												),
												Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.Transaction), typeof(IDbCommand)), v_transaccion)
											),
											Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.CommandType), typeof(IDbCommand)), Expresion.Entero((int) CommandType.Text))
										),
										Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.CommandText), typeof(IDbCommand)), v_sql)
									),
									Sentencia.Asignacion(v_coleccionParametros, Expresion.Propiedad(v_comando, nameof(IDbCommand.Parameters), typeof(IDbCommand)))
								),
								v_parametros.Skip(1).Select(p_parametro =>
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Luego(
												Sentencia.Luego(
													Sentencia.Asignacion(p_parametro.ParametroBd, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
													Sentencia.Llamada(v_coleccionParametros, "Add", typeof(System.Collections.IList), p_parametro.ParametroBd)
												),
												Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.ParameterName), typeof(IDataParameter)), Expresion.Texto(p_parametro.Parametro.Name))
											),
											DescriptorTipo.InicializacionParametroBd(p_parametro.Descriptor, p_parametro.ParametroBd, p_parametro.Parametro)
										),
										Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.Value), typeof(IDataParameter)), p_parametro.Descriptor.ComoValorBd(p_this.Campo(p_parametro.Campo)))
									)
								)
							),
							Sentencia.Llamada("ConvertNamedParametersToPositionalParameters", typeof(OleDbCommandExtensions), v_comando)
						),
						Sentencia.Asignacion(p_this.Campo(p_comando), v_comando)
					);

					// First-call block: setup, the entry trace, ExecuteReader, storing the reader,
					// starting the stopwatch, then the header of property names and its dashed
					// underline, and finally estado_ = 1. The header strings use seedless
					// Aggregate calls made when this body is built, so the element interface must
					// expose at least one property or InvalidOperationException is thrown.
					ISentencia v_primeraVez = Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.LuegoSi(
												Sentencia.LuegoSi(
													v_preparacion,
													p_parametros.Skip(1).Any(),
													() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
														Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
														Expresion.Texto(String.Format(">>> {0}({1})", p_nombreFuncion, p_parametros.Skip(1).Select((p_parametro, p_indice) => p_parametro.IsDefined(typeof(OutAttribute), false) ? p_parametro.Name : String.Format(ObtenerDescriptor(p_tipos, p_parametro.ParameterType).FormatoLiteral, "{" + p_indice + "}")).Aggregate((a, b) => a + ", " + b))),
														Expresion.Array<object>(p_campos.Skip(1).Select(p_campo => Expresion.ComoReferencia(p_this.Campo(p_campo))).ToArray())
													))
												),
												!p_parametros.Skip(1).Any(),
												() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto($">>> {p_nombreFuncion}()"))
											),
											Sentencia.Asignacion(v_dataReader, Expresion.Llamada(v_comando, "ExecuteReader", typeof(IDbCommand)))
										),
										Sentencia.Asignacion(p_this.Campo(p_dataReader), v_dataReader)
									),
									Sentencia.Asignacion(v_crono, Expresion.Llamada(nameof(Stopwatch.StartNew), typeof(Stopwatch)))
								),
								Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto(String.Format("    {0}", v_propiedades.Select(p_propiedad => p_propiedad.Name).Aggregate((a, b) => a + "\t" + b))))
							),
							Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto(String.Format("    {0}", v_propiedades.Select(p_propiedad => new string('-', p_propiedad.Name.Length)).Aggregate((a, b) => a + "\t" + b))))
						),
						Sentencia.Asignacion(p_this.Campo(p_estado), Expresion.Entero(1))
					);

					// Same dispatch as the stored-procedure version: estado_ 0 runs the first-call
					// block, otherwise the locals are reloaded from their fields. Read returning
					// false makes MoveNext return false.
					ISentencia v_lectura = Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Si(
								Expresion.Igual(p_this.Campo(p_estado), Expresion.Entero(0)),
								v_primeraVez,
								Sentencia.Luego(
									Sentencia.Asignacion(v_comando, p_this.Campo(p_comando)),
									Sentencia.Asignacion(v_dataReader, p_this.Campo(p_dataReader))
								)
							),
							Sentencia.Asignacion(v_resultado, Expresion.Llamada(p_this.Campo(p_dataReader), "Read", typeof(IDataReader)))
						),
						Sentencia.Si(
							Expresion.No(v_resultado),
							Sentencia.Return(Expresion.Entero(0))
						)
					);

					// This row trace is written after every successful Read and lists column
					// values by ordinal. Its template has one placeholder per property, e.g. '
					// {0}\t{1}' for two properties.
					ISentencia v_trazaFila = Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
						Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
						Expresion.Texto(String.Format("    {0}", v_propiedades.Select((p_propiedad, p_indice) => "{" + p_indice + "}").Aggregate((a, b) => a + "\t" + b))),
						Expresion.Array<object>(v_propiedades.Select((p_propiedad, p_indice) => Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(p_indice))).ToArray())
					));

					// Chooses element construction by an exact type comparison made while
					// building. For IEnumerable<IProxyDataRecord>, the element constructor
					// receives the data reader itself. For any other result type, each column is
					// converted by ordinal as in the stored-procedure version. Either way current_
					// is set and true is returned.
					return Sentencia.Luego(
						Sentencia.LuegoSi(
							Sentencia.LuegoSi(
								Sentencia.Luego(v_lectura, v_trazaFila),
								p_tipoResultado != typeof(IEnumerable<IProxyDataRecord>),
								() =>
								{
									// Descriptors for property types are looked up inside this
									// branch's lambda, not up front as in the stored-procedure
									// version.
									var v_columnas = v_propiedades.Select((p_propiedad, p_indice) => new { Descriptor = ObtenerDescriptor(p_tipos, p_propiedad.PropertyType), Posicion = p_indice }).ToArray();
									return Sentencia.Asignacion(p_this.Campo(p_current), Expresion.Instancia(p_tipoElemento, v_columnas.Select(p_propiedad => Expresion.ComoValorNet(Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord), Expresion.Entero(p_propiedad.Posicion)), p_propiedad.Descriptor)).ToArray()));
								}
							),
							p_tipoResultado == typeof(IEnumerable<IProxyDataRecord>),
							() => Sentencia.Asignacion(p_this.Campo(p_current), Expresion.Instancia(p_tipoElemento, v_dataReader))
						),
						Sentencia.Return(Expresion.Entero(1))
					);
				}
			));
		}

		/// <summary>
		/// Builds a single method body, with no generated types, that calls a stored procedure
		/// through ExecuteNonQuery. Invoke's first parameter is the transaction; the rest become
		/// command parameters whose direction follows the .NET parameter. Output values, in-out
		/// values and a non-void return value are copied back after execution. The command is
		/// created on each call and disposed before the call ends, on failure as well.
		/// </summary>
		private static MetodoDinamico CrearMetodoNonQuery(IDictionary<Type, IDescriptorTipo> p_tipos, String p_nombreFuncion, MethodInfo p_metodo, ParameterInfo[] p_parametros, Config p_config)
		{
			ParametroTransaccion v_transaccion = new ParametroTransaccion();
			// Each parameter after the first becomes an IParametro, an IDataParameter local and a
			// descriptor; an unregistered type makes ObtenerDescriptor throw here, before any body
			// exists.
			var v_parametros = p_parametros.Skip(1).Select(p_parametro => new { Parametro = Expresion.Parametro(p_parametro), ParametroBd = new Variable(typeof(IDataParameter)), Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType) }).ToArray();
			// The output list holds out-only and in-out parameters. The input list holds in-only
			// and in-out ones and is kept as a List, because IndexOf gives each input its
			// placeholder number in the entry trace. For a (input), b (output) and c (in-out):
			// outputs are [b, c] and inputs are [a, c].
			var v_parametrosDeSalida = v_parametros.Where(p_parametro => p_parametro.Parametro.DeSalida || p_parametro.Parametro.DeEntradaSalida).ToArray();
			var v_parametrosDeEntrada = v_parametros.Where(p_parametro => p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida).ToList();
			Variable v_resultado = null;
			IDescriptorTipo v_descriptorResultado = null;
			Variable v_parametroResultado = null;
			// The return-value descriptor, variable and parameter exist only for non-void methods.
			// For void they stay null, the steps that use them are guarded by the same ReturnType
			// test, and Return receives the null variable.
			if (!p_metodo.ReturnType.Equals(typeof(void)))
			{
				v_descriptorResultado = ObtenerDescriptor(p_tipos, p_metodo.ReturnType);
				v_resultado = new Variable(p_metodo.ReturnType);
				v_parametroResultado = new Variable(typeof(IDataParameter));
			}
			// Locals of the generated method: the command, its parameter collection, and the
			// stopwatch timing the call.
			Variable v_comando = new Variable(typeof(IDbCommand));
			Variable v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
			Variable v_crono = new Variable(typeof(Stopwatch));

			// The body is assembled below in this order: entry trace, command creation, execution,
			// disposal, exit traces.
			MetodoDinamico v_metodoDinamico = new MetodoDinamico(p_metodo, p_this =>
			{
				// This entry trace is not gated by Config. Inputs print as FormatoLiteral applied
				// to '{k}', where k is their index in the input list. Out-only parameters print
				// their name, and in-out ones print 'name:=' plus the placeholder. With
				// FormatoLiteral '{0}' throughout, a (input), b (output) and c (in-out) give '>>>
				// Proc({0}, b, c:={1})', filled with the ComoValorBd values of a and c.
				ISentencia v_trazaEntrada = Sentencia.LuegoSi(
					Sentencia.LuegoSi(
						Sentencia.Nop(),
						v_parametros.Any(),
						() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
							Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
							Expresion.Texto(String.Format(">>> {0}({1})", p_nombreFuncion, v_parametros.Select(p_parametro => p_parametro.Parametro.DeSalida || p_parametro.Parametro.DeEntradaSalida ? p_parametro.Parametro.Nombre + (p_parametro.Parametro.DeEntradaSalida ? ":=" + String.Format(p_parametro.Descriptor.FormatoLiteral, "{" + v_parametrosDeEntrada.IndexOf(p_parametro) + "}") : "") : String.Format(p_parametro.Descriptor.FormatoLiteral, "{" + v_parametrosDeEntrada.IndexOf(p_parametro) + "}")).Aggregate((a, b) => a + ", " + b))),
							Expresion.Array<object>(v_parametrosDeEntrada.Select(p_parametro => p_parametro.Descriptor.ComoValorBd(p_parametro.Parametro)).ToArray())
						))
					),
					!v_parametros.Any(),
					() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto($">>> {p_nombreFuncion}()"))
				);

				// Binds the command to the transaction's connection and transaction and makes it a
				// stored-procedure call. For non-void methods, the ReturnValue parameter is
				// created and added first, so it occupies position 0 ahead of every argument. Each
				// argument then gets a named parameter, descriptor initialisation and a direction
				// from ObtenerDireccionParametroBd; only inputs and in-outs receive a Value.
				ISentencia v_preparacion = Sentencia.Luego(
					Sentencia.LuegoSi(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.Connection), typeof(IDbCommand)), Expresion.Propiedad(v_transaccion, nameof(IDbTransaction.Connection), typeof(IDbTransaction))),
										Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.Transaction), typeof(IDbCommand)), v_transaccion)
									),
									Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.CommandType), typeof(IDbCommand)), Expresion.Entero((int) CommandType.StoredProcedure))
								),
								Sentencia.Asignacion(Expresion.Propiedad(v_comando, nameof(IDbCommand.CommandText), typeof(IDbCommand)), Expresion.Texto(p_nombreFuncion))
							),
							Sentencia.Asignacion(v_coleccionParametros, Expresion.Propiedad(v_comando, nameof(IDbCommand.Parameters), typeof(IDbCommand)))
						),
						!p_metodo.ReturnType.Equals(typeof(void)),
						() => Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Asignacion(v_parametroResultado, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
									Sentencia.Llamada(v_coleccionParametros, "Add", typeof(System.Collections.IList), v_parametroResultado)
								),
								DescriptorTipo.InicializacionParametroBd(v_descriptorResultado, v_parametroResultado, p_metodo.ReturnParameter)
							),
							Sentencia.Asignacion(Expresion.Propiedad(v_parametroResultado, nameof(IDataParameter.Direction), typeof(IDataParameter)), Expresion.Entero((int) ParameterDirection.ReturnValue))
						)
					),
					v_parametros.Select(p_parametro =>
						Sentencia.LuegoSi(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											Sentencia.Asignacion(p_parametro.ParametroBd, Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand))),
											Sentencia.Llamada(v_coleccionParametros, "Add", typeof(System.Collections.IList), p_parametro.ParametroBd)
										),
										Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.ParameterName), typeof(IDataParameter)), Expresion.Texto(p_parametro.Parametro.Nombre))
									),
									p_parametro.Descriptor.InicializacionParametroBd(p_parametro.ParametroBd, p_parametro.Parametro)
								),
								Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.Direction), typeof(IDataParameter)), Expresion.Entero((int) ObtenerDireccionParametroBd(p_parametro.Parametro)))
							),
							p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida,
							() => Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.Value), typeof(IDataParameter)), p_parametro.Descriptor.ComoValorBd(p_parametro.Parametro))
						)
					)
				);

				// The inner catch around ExecuteNonQuery traces the exception type, message and
				// stack trace plus a '!!! Proc()' line, then rethrows. After success, each output
				// and in-out parameter is assigned from its IDataParameter.Value through
				// ComoValorNet. For non-void methods, the return parameter's value becomes
				// v_resultado. The outer catch disposes the command, clears the local and
				// rethrows, so a failure in preparation, execution or conversion still releases
				// the command.
				ISentencia v_ejecucion = Sentencia.Try(
					Sentencia.Luego(
						Sentencia.LuegoSi(
							Sentencia.Luego(
								Sentencia.Luego(
									v_preparacion,
									Sentencia.Try(Sentencia.Llamada(v_comando, "ExecuteNonQuery", typeof(IDbCommand)), new Catch[]
									{
										Sentencia.Catch<Exception>(p_excepcion => Sentencia.Luego(
											Sentencia.Luego(
												Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String), Expresion.Texto($"Error {{0}} al ejecutar {p_nombreFuncion}:\n{{1}}\n{{2}}"), Expresion.Llamada(p_excepcion, nameof(Exception.GetType), typeof(Object)), Expresion.Propiedad(p_excepcion, nameof(Exception.Message), typeof(Exception)), Expresion.Propiedad(p_excepcion, nameof(Exception.StackTrace), typeof(Exception)))),
												Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Texto($"!!! {p_nombreFuncion}()"))
											),
											Sentencia.Rethrow()
										))
									})
								),
								v_parametrosDeSalida.Select(p_parametro =>
									Sentencia.Asignacion(p_parametro.Parametro, Expresion.ComoValorNet(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.Value), typeof(IDataParameter)), p_parametro.Descriptor))
								)
							),
							!p_metodo.ReturnType.Equals(typeof(void)),
							() => Sentencia.Asignacion(v_resultado, Expresion.ComoValorNet(Expresion.Propiedad(v_parametroResultado, nameof(IDataParameter.Value), typeof(IDataParameter)), v_descriptorResultado))
						),
						Sentencia.Catch<Exception>(p_excepcion => Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Llamada(v_comando, nameof(IDisposable.Dispose), typeof(IDisposable)),
								Sentencia.Asignacion(v_comando, Expresion.Nulo)
							),
							Sentencia.Rethrow()
						))
					)
				);

				// The command is created before the outer try, so its catch has a command to
				// dispose. After success the command is disposed and cleared and the stopwatch
				// stopped. Each output value is then traced as '    name = value' by reading its
				// parameter object again.
				ISentencia v_cuerpo = Sentencia.Luego(
					Sentencia.Luego(
						Sentencia.Luego(
							Sentencia.Luego(
								Sentencia.Luego(
									Sentencia.Luego(
										Sentencia.Luego(
											v_trazaEntrada,
											Sentencia.Asignacion(v_crono, Expresion.Llamada(nameof(Stopwatch.StartNew), typeof(Stopwatch)))
										),
										Sentencia.Asignacion(v_comando, Expresion.Llamada(Expresion.Propiedad(v_transaccion, nameof(IDbTransaction.Connection), typeof(IDbTransaction)), nameof(IDbConnection.CreateCommand), typeof(IDbConnection)))
									),
									v_ejecucion
								),
								Sentencia.Llamada(v_comando, nameof(IDisposable.Dispose), typeof(IDisposable))
							),
							Sentencia.Asignacion(v_comando, Expresion.Nulo)
						),
						Sentencia.Llamada(v_crono, nameof(Stopwatch.Stop), typeof(Stopwatch))
					),
					v_parametrosDeSalida.Select(p_parametro =>
						Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
							Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
							Expresion.Texto($"    {p_parametro.Parametro.Nombre} = {String.Format(p_parametro.Descriptor.FormatoLiteral, "{0}")}"),
							Expresion.Array<object>(Expresion.ComoReferencia(Expresion.ComoValorNet(Expresion.Propiedad(p_parametro.ParametroBd, nameof(IDataParameter.Value), typeof(IDataParameter)), p_parametro.Descriptor)))
						))
					)
				);

				// Closing trace, then return. Non-void methods print '<<< Proc() = value   //
				// Tiempo transcurrido: elapsed', with the value re-read from the return parameter;
				// void methods print the same line without the value. The {{0}} and {{1}} escapes
				// leave literal {0} and {1} for the run-time String.Format.
				return Sentencia.Luego(
					Sentencia.LuegoSi(
						Sentencia.LuegoSi(
							v_cuerpo,
							!p_metodo.ReturnType.Equals(typeof(void)),
							() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
								Expresion.Propiedad(nameof(CultureInfo.InvariantCulture), typeof(CultureInfo)),
								Expresion.Texto($"<<< {p_nombreFuncion}() = {String.Format(v_descriptorResultado.FormatoLiteral, "{0}")}   // Tiempo transcurrido: {{1}}"),
								Expresion.Array<object>(
									Expresion.ComoReferencia(Expresion.ComoValorNet(Expresion.Propiedad(v_parametroResultado, nameof(IDataParameter.Value), typeof(IDataParameter)), v_descriptorResultado)),
									Expresion.ComoReferencia(Expresion.Propiedad(v_crono, nameof(Stopwatch.Elapsed), typeof(Stopwatch)))
								)
							))
						),
						p_metodo.ReturnType.Equals(typeof(void)),
						() => Sentencia.Llamada(nameof(Trace.WriteLine), typeof(Trace), Expresion.Llamada(nameof(String.Format), typeof(String),
							Expresion.Texto($"<<< {p_nombreFuncion}()   // Tiempo transcurrido: {{0}}"),
							Expresion.ComoReferencia(Expresion.Propiedad(v_crono, nameof(Stopwatch.Elapsed), typeof(Stopwatch)))
						))
					),
					Sentencia.Return(v_resultado)
				);
			});

			return v_metodoDinamico;
		}

		/// <summary>
		/// Maps the IParametro direction to ADO.NET: Entrada becomes Input, Salida becomes Output,
		/// and both flags combined become InputOutput. Any other value also falls through the
		/// default label to InputOutput.
		/// </summary>
		private static ParameterDirection ObtenerDireccionParametroBd(IParametro p_parametro)
		{
			switch(p_parametro.Direccion)
			{
				case Direccion.Entrada:
					return ParameterDirection.Input;
				case Direccion.Salida:
					return ParameterDirection.Output;
				case Direccion.Entrada | Direccion.Salida:
				default:
					return ParameterDirection.InputOutput;
			}
		}
	}
}
