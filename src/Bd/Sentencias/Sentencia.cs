/*
 * Factory for the statement tree used to emit method bodies. Each method builds one statement
 * class, and the Luego extensions chain statements into nested Secuencia pairs. Try with catch
 * blocks places the body and its catch clauses in one sequence inside a single exception block,
 * which is the order ILGenerator expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BRARETEC.B2B.Models.Bd.Expresiones;

namespace BRARETEC.B2B.Models.Bd.Sentencias
{
    static class Sentencia
    {
        public static ISentencia Asignacion( IAsignable p_asignable, IExpresion p_valor )
        {
            return new Asignacion( p_asignable, p_valor );
        }

        public static BRARETEC.B2B.Models.Bd.Sentencias.Catch Catch( Excepcion p_excepcion, ISentencia p_cuerpo )
        {
            return new Catch( p_excepcion, p_cuerpo );
        }

        public static BRARETEC.B2B.Models.Bd.Sentencias.Catch Catch<TExcepcion>( Func<Excepcion, ISentencia> p_cuerpo )
        {
            // The exception object is created before the body, so the body function can refer to
            // the caught exception.
            Excepcion excepcion = new Excepcion( typeof(TExcepcion) );
            ISentencia cuerpo = p_cuerpo( excepcion );

            return new Catch( excepcion, cuerpo );
        }

        public static ConvertirValorBd<T> ConvertirValorBd<T>( IExpresion p_valor, MethodInfo p_metodo )
            where T: struct
        {
            return new ConvertirValorBd<T>( p_valor, p_metodo );
        }

        public static Si Si( IExpresion p_condicion, ISentencia p_entonces )
        {
            // A null else part makes Si emit only the condition test, the then branch and a jump
            // past it.
            return new Si( p_condicion, p_entonces, null );
        }

        public static Si Si( IExpresion p_condicion, ISentencia p_entonces, ISentencia p_sino )
        {
            return new Si( p_condicion, p_entonces, p_sino );
        }

        /// <summary>
        /// params lets callers list argument expressions directly. With none, an empty array
        /// reaches Llamada.
        /// </summary>
        public static ISentencia Llamada( string p_nombre, Type p_tipo, params IExpresion[] p_parametros )
        {
            return new Llamada( null, p_nombre, p_tipo, p_parametros );
        }

        public static ISentencia Llamada( IExpresion p_receptor, string p_nombre, Type p_tipo, params IExpresion[] p_parametros )
        {
            return new Llamada( p_receptor, p_nombre, p_tipo, p_parametros );
        }

        public static ISentencia Nop()
        {
			return new Nop();
        }

        public static Rethrow Rethrow()
        {
            return new Rethrow();
        }

        public static Return Return()
        {
            return new Return( null );
        }

        public static Return Return( IExpresion p_valor )
        {
            return new Return( p_valor );
        }

        public static ISentencia Luego( this ISentencia p_primera, ISentencia p_segunda )
        {
            return new Secuencia( p_primera, p_segunda );
        }

        public static ISentencia Luego( this ISentencia p_primera, IEnumerable<ISentencia> p_continuacion )
        {
            // The first statement is seeded through DefaultIfEmpty so that Aggregate folds from
            // the left. For a first statement A and a continuation B, C the result is (A then B)
            // then C. With an empty continuation, A comes back unchanged.
            return Enumerable.Empty<ISentencia>().DefaultIfEmpty( p_primera )
                .Concat( p_continuacion )
                .Aggregate( ( ISentencia p_a, ISentencia p_b ) => p_a.Luego( p_b ) );
        }

        /// <summary>
        /// The second statement is only built when the condition holds; otherwise the first is
        /// returned as it is.
        /// </summary>
        public static ISentencia LuegoSi( this ISentencia p_primera, bool p_condicion, Func<ISentencia> p_segunda )
        {
            if (p_condicion)
                return new Secuencia( p_primera, p_segunda() );
            else
                return p_primera;
        }

        public static Throw Throw( IExpresion p_excepcion )
        {
            return new Throw( p_excepcion );
        }

        public static Try Try( ISentencia p_cuerpo )
        {
            return new Try( p_cuerpo );
        }

        public static Try Try( ISentencia p_cuerpo, params Catch[] p_bloquesCatch )
        {
            // The catch clauses follow the body inside the same Try, so BeginExceptionBlock, the
            // body, each BeginCatchBlock and EndExceptionBlock are emitted in that order.
            return new Try( p_cuerpo.Luego( p_bloquesCatch ) );
        }
    }
}
