/*
 * Exposes three database routines as static methods on a transaction. Each method reads the
 * connection from the transaction, creates the routine's delegate with Funcion.Crear and calls it.
 * Any exception from either step is turned into a SpyroException tagged with the routine name.
 * Only BRARETEC_ACTUALIZAR_ADISTRIBUCION reports messages through out parameters, and only it has
 * a short overload that throws on a non-empty error. The other two return their results directly.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace BRARETEC.B2B.Models
{
    public static class Global
    {
        /// <summary>
        /// Inputs are an unbounded NUMBER p_iddistribucion, the group code and p_emp_cod (up to 4
        /// characters each), a one-character p_tip_vc, an 8-character p_ggofetip_rev, an 8-digit
        /// p_n_ofe_rev and a 4-digit p_n_revision. Nothing comes back besides the two messages.
        /// </summary>
        [Nombre("BRARETEC_ACTUALIZAR_ADISTRIBUCION")]
        public delegate void __BRARETEC_ACTUALIZAR_ADISTRIBUCION(
            IDbTransaction p_transaccion
            ,
            [NUMBER]
            decimal?
             p_iddistribucion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [VARCHAR2(4)]
            string
             p_emp_cod
            ,
            [VARCHAR2(1)]
            string
             p_tip_vc
            ,
            [VARCHAR2(8)]
            string
             p_ggofetip_rev
            ,
            [NUMBER(8)]
            int?
             p_n_ofe_rev
            ,
            [NUMBER(4)]
            int?
             p_n_revision
            ,
           [VARCHAR2(4000)] out string p_mensaje_info
          ,
           [VARCHAR2(4000)] out string p_mensaje_error
            );

        /// <summary>
        /// Throws SpyroException when the routine sets an error message, so a normal return means
        /// the error was null or empty. The info message still comes back either way.
        /// </summary>
        public static void BRARETEC_ACTUALIZAR_ADISTRIBUCION(IDbTransaction p_transaccion, [NUMBER] decimal? p_iddistribucion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggofetip_rev, [NUMBER(8)] int? p_n_ofe_rev, [NUMBER(4)] int? p_n_revision, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string p_mensaje_error;
            BRARETEC_ACTUALIZAR_ADISTRIBUCION(p_transaccion, p_iddistribucion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_rev, p_n_ofe_rev, p_n_revision, out p_mensaje_info, out p_mensaje_error);
            if (!string.IsNullOrEmpty(p_mensaje_error)) throw new SpyroException(p_mensaje_error, ".BRARETEC_ACTUALIZAR_ADISTRIBUCION");
        }


        /// <summary>
        /// Leaves both messages for the caller to judge. It throws only when the delegate cannot be
        /// built or the call itself fails.
        /// </summary>
        public static void BRARETEC_ACTUALIZAR_ADISTRIBUCION(IDbTransaction p_transaccion, [NUMBER] decimal? p_iddistribucion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggofetip_rev, [NUMBER(8)] int? p_n_ofe_rev, [NUMBER(4)] int? p_n_revision, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error)
        {
            var conexion = p_transaccion.Connection;
            __BRARETEC_ACTUALIZAR_ADISTRIBUCION funcion;
            try
            {
                funcion = Funcion.Crear<__BRARETEC_ACTUALIZAR_ADISTRIBUCION>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, ".BRARETEC_ACTUALIZAR_ADISTRIBUCION");
            }

            try
            {
                funcion(p_transaccion, p_iddistribucion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_rev, p_n_ofe_rev, p_n_revision, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, ".BRARETEC_ACTUALIZAR_ADISTRIBUCION");
            }
        }

        /// <summary>
        /// The result is declared as an Oracle ROWID and reaches C# as a string. The inputs end
        /// with a description of up to 800 characters.
        /// </summary>
        [Nombre("BRARETEC_GAARTDESCR_I_M")]
        [return: ROWID]
        public delegate string __BRARETEC_GAARTDESCR_I_M(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [VARCHAR2(20)]
            string
             p_gaart_cod
            ,
            [VARCHAR2(1)]
            string
             p_tip_vc
            ,
            [VARCHAR2(4)]
            string
             p_ggobstip_cod
            ,
            [VARCHAR2(4)]
            string
             p_idiomas_cod
            ,
            [VARCHAR2(800)]
            string
             p_descrip
            );

        /// <summary>
        /// Has no message parameters: the ROWID string is returned as the routine gives it, and
        /// only exceptions are wrapped.
        /// </summary>
        public static string BRARETEC_GAARTDESCR_I_M(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(800)] string p_descrip)
        {
            var conexion = p_transaccion.Connection;
            __BRARETEC_GAARTDESCR_I_M funcion;
            try
            {
                funcion = Funcion.Crear<__BRARETEC_GAARTDESCR_I_M>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, ".BRARETEC_GAARTDESCR_I_M");
            }
            try
            {
                return funcion(p_transaccion, p_empgrupo_cod, p_gaart_cod, p_tip_vc, p_ggobstip_cod, p_idiomas_cod, p_descrip);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, ".BRARETEC_GAARTDESCR_I_M");
            }
        }

        /// <summary>
        /// Takes a single p_base string and yields a sequence of rows typed by IDAME_LISTA_IVA.
        /// </summary>
        [Nombre("DAME_LISTA_IVA")]
        public delegate IEnumerable<IDAME_LISTA_IVA> __DAME_LISTA_IVA(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4000)]
            string
             p_base
            );


        /// <summary>
        /// Read-only view of each row from DAME_LISTA_IVA, exposing four string code properties.
        /// </summary>
        public interface IDAME_LISTA_IVA
        {
            string CFIVATIMPU_COD { get; }
            string CFIVALIBRO_COD { get; }
            string CFIVACLASE_COD { get; }
            string CFIVATIP_COD { get; }
        }
        public static IEnumerable<IDAME_LISTA_IVA> DAME_LISTA_IVA(IDbTransaction p_transaccion, string p_base)
        {
            var conexion = p_transaccion.Connection;
            __DAME_LISTA_IVA funcion;

            try
            {
                funcion = Funcion.Crear<__DAME_LISTA_IVA>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "DAME_LISTA_IVA");
            }

            // The try covers only getting the sequence. An error thrown later, while the caller
            // enumerates it, is outside this handler and is not turned into a SpyroException.
            try
            {
                return funcion(p_transaccion, p_base);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "DAME_LISTA_IVA");
            }
        }
    }
}
