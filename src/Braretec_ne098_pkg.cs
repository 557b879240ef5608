/*
 * Wraps four routines of the BRARETEC_NE098_PKG database package as typed static methods that run
 * on an open transaction. Each routine has a delegate type whose attributes carry the qualified
 * routine name and the Oracle types of its parameters, and Funcion.Crear builds a callable of that
 * type from the transaction's connection. Every routine comes as a pair of overloads. The full one
 * hands back the info and error messages through out parameters. The short one calls it and throws
 * SpyroException when the error message is not null or empty. Any exception from creating or
 * calling the delegate becomes a SpyroException tagged with the routine name.
 */
using System;
using System.Data;

namespace BRARETEC.B2B.Models
{
    public static class Braretec_ne098_pkg
    {
        /// <summary>
        /// Signature of DAME_DESTIN_NOTIF_MOD_DTO: a group code of up to 4 characters, a nullable
        /// 8-digit agent code and two 4000-character out messages, returning a string of up to 4000
        /// characters. The full overload below passes its arguments to this delegate by position,
        /// so the parameter order here and in that call must agree.
        /// </summary>
        [Nombre("BRARETEC_NE098_PKG.DAME_DESTIN_NOTIF_MOD_DTO")]
        [return: VARCHAR2(4000)]
        public delegate string __DAME_DESTIN_NOTIF_MOD_DTO(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [NUMBER(8)]
            int?
             p_gvagente_cod
            ,
           [VARCHAR2(4000)] out string p_mensaje_info
          ,
           [VARCHAR2(4000)] out string p_mensaje_error
            );

        /// <summary>
        /// Short form for callers that treat a reported error as failure. It checks p_mensaje_error
        /// and then discards it, while p_mensaje_info comes back untouched. A null error and an
        /// empty one both count as success, and then the routine's result is returned as is.
        /// </summary>
        public static string DAME_DESTIN_NOTIF_MOD_DTO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string p_mensaje_error;
            var result = DAME_DESTIN_NOTIF_MOD_DTO(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out p_mensaje_info, out p_mensaje_error);
            if (!string.IsNullOrEmpty(p_mensaje_error)) throw new SpyroException(p_mensaje_error, "BRARETEC_NE098_PKG.DAME_DESTIN_NOTIF_MOD_DTO");
            return result;
        }

        /// <summary>
        /// Full form that leaves both messages for the caller to judge. It throws only when the
        /// delegate cannot be created or its call raises an exception.
        /// </summary>
        public static string DAME_DESTIN_NOTIF_MOD_DTO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error)
        {
            // Read outside the try blocks, so a null transaction raises NullReferenceException
            // directly instead of a SpyroException.
            var conexion = p_transaccion.Connection;
            __DAME_DESTIN_NOTIF_MOD_DTO funcion;
            try
            {
                // The delegate is created anew on every call; nothing in this class keeps it
                // between calls.
                funcion = Funcion.Crear<__DAME_DESTIN_NOTIF_MOD_DTO>(conexion);
            }
            catch (Exception ex)
            {
                // Only the message text of the original exception is passed on, together with the
                // routine name as context. The new exception is built from these two strings
                // alone, so it does not carry the original exception object.
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.DAME_DESTIN_NOTIF_MOD_DTO");
            }
            try
            {
                // The out messages are set by this call. If the call throws, control leaves
                // through the catch below and the caller never gets to read them.
                return funcion(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.DAME_DESTIN_NOTIF_MOD_DTO");
            }
        }

        /// <summary>
        /// Same shape as DAME_DESTIN_NOTIF_MOD_DTO: group and agent codes go in, and a string
        /// result plus two out messages come back.
        /// </summary>
        [Nombre("BRARETEC_NE098_PKG.DIME_SI_MODIFICA_DTOS")]
        [return: VARCHAR2(4000)]
        public delegate string __DIME_SI_MODIFICA_DTOS(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [NUMBER(8)]
            int?
             p_gvagente_cod
            ,
           [VARCHAR2(4000)] out string p_mensaje_info
          ,
           [VARCHAR2(4000)] out string p_mensaje_error
            );

        /// <summary>
        /// Throws SpyroException when the routine reports an error message; otherwise it returns
        /// the routine's string result together with the info message.
        /// </summary>
        public static string DIME_SI_MODIFICA_DTOS(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string p_mensaje_error;
            var result = DIME_SI_MODIFICA_DTOS(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out p_mensaje_info, out p_mensaje_error);
            if (!string.IsNullOrEmpty(p_mensaje_error)) throw new SpyroException(p_mensaje_error, "BRARETEC_NE098_PKG.DIME_SI_MODIFICA_DTOS");
            return result;
        }

        /// <summary>
        /// Wraps failures to create or call the DIME_SI_MODIFICA_DTOS delegate in SpyroException,
        /// and leaves the reported messages unchecked.
        /// </summary>
        public static string DIME_SI_MODIFICA_DTOS(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [NUMBER(8)] int? p_gvagente_cod, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error)
        {
            var conexion = p_transaccion.Connection;
            __DIME_SI_MODIFICA_DTOS funcion;
            try
            {
                funcion = Funcion.Crear<__DIME_SI_MODIFICA_DTOS>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.DIME_SI_MODIFICA_DTOS");
            }
            try
            {
                return funcion(p_transaccion, p_empgrupo_cod, p_gvagente_cod, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.DIME_SI_MODIFICA_DTOS");
            }
        }

        /// <summary>
        /// ELIMINAR_DTO returns nothing, so its outcome comes only through the two out messages. It
        /// takes ten inputs after the transaction, ending with the date p_f_desde and p_desde.
        /// p_desde is a NUMBER(13, 4), which holds up to 9 integer and 4 decimal digits, for
        /// example 123456789.1234.
        /// </summary>
        [Nombre("BRARETEC_NE098_PKG.ELIMINAR_DTO")]
        public delegate void __ELIMINAR_DTO(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [VARCHAR2(1)]
            string
             p_tip_vc
            ,
            [VARCHAR2(4)]
            string
             p_ggdtotip_cod
            ,
            [NUMBER(8)]
            int?
             p_ggclipr_cod
            ,
            [VARCHAR2(20)]
            string
             p_gaart_cod
            ,
            [VARCHAR2(10)]
            string
             p_gaclasif_tip_d
            ,
            [VARCHAR2(10)]
            string
             p_gaclasif_d
            ,
            [VARCHAR2(10)]
            string
             p_gaclasif_h
            ,
            [DATE]
            DateTime?
             p_f_desde
            ,
            [NUMBER(13, 4)]
            decimal?
             p_desde
            ,
           [VARCHAR2(4000)] out string p_mensaje_info
          ,
           [VARCHAR2(4000)] out string p_mensaje_error
            );

        /// <summary>
        /// With no result to return, a normal return from this form means the routine set no error
        /// message; p_mensaje_info may still hold text.
        /// </summary>
        public static void ELIMINAR_DTO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggdtotip_cod, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(10)] string p_gaclasif_tip_d, [VARCHAR2(10)] string p_gaclasif_d, [VARCHAR2(10)] string p_gaclasif_h, [DATE] DateTime? p_f_desde, [NUMBER(13, 4)] decimal? p_desde, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string p_mensaje_error;
            ELIMINAR_DTO(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggdtotip_cod, p_ggclipr_cod, p_gaart_cod, p_gaclasif_tip_d, p_gaclasif_d, p_gaclasif_h, p_f_desde, p_desde, out p_mensaje_info, out p_mensaje_error);
            if (!string.IsNullOrEmpty(p_mensaje_error)) throw new SpyroException(p_mensaje_error, "BRARETEC_NE098_PKG.ELIMINAR_DTO");

        }
        /// <summary>
        /// Passes the ten inputs to the delegate in the same order it declares them. Unlike
        /// INSERTAR_DTO, it takes no end date and no value.
        /// </summary>
        public static void ELIMINAR_DTO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggdtotip_cod, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(10)] string p_gaclasif_tip_d, [VARCHAR2(10)] string p_gaclasif_d, [VARCHAR2(10)] string p_gaclasif_h, [DATE] DateTime? p_f_desde, [NUMBER(13, 4)] decimal? p_desde, [VARCHAR2(4000)] out string p_mensaje_info, [VARCHAR2(4000)] out string p_mensaje_error)
        {
            var conexion = p_transaccion.Connection;
            __ELIMINAR_DTO funcion;
            try
            {
                funcion = Funcion.Crear<__ELIMINAR_DTO>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.ELIMINAR_DTO");
            }

            try
            {
                // The call has no return value; the only things it hands back are the two out
                // messages.
                funcion(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggdtotip_cod, p_ggclipr_cod, p_gaart_cod, p_gaclasif_tip_d, p_gaclasif_d, p_gaclasif_h, p_f_desde, p_desde, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.ELIMINAR_DTO");
            }
        }

        /// <summary>
        /// INSERTAR_DTO takes the ELIMINAR_DTO inputs plus two more: an end date p_f_hasta right
        /// after p_f_desde, and a NUMBER(13, 4) p_dto_valor right after p_desde. That makes twelve
        /// inputs after the transaction.
        /// </summary>
        [Nombre("BRARETEC_NE098_PKG.INSERTAR_DTO")]
        public delegate void __INSERTAR_DTO(
            IDbTransaction p_transaccion
            ,
            [VARCHAR2(4)]
            string
             p_empgrupo_cod
            ,
            [VARCHAR2(1)]
            string
             p_tip_vc
            ,
            [VARCHAR2(4)]
            string
             p_ggdtotip_cod
            ,
            [NUMBER(8)]
            int?
             p_ggclipr_cod
            ,
            [VARCHAR2(20)]
            string
             p_gaart_cod
            ,
            [VARCHAR2(10)]
            string
             p_gaclasif_tip_d
            ,
            [VARCHAR2(10)]
            string
             p_gaclasif_d
            ,
            [VARCHAR2(10)]
            string
             p_gaclasif_h
            ,
            [DATE]
            DateTime?
             p_f_desde
            ,
            [DATE]
            DateTime?
             p_f_hasta
            ,
            [NUMBER(13, 4)]
            decimal?
             p_desde
            ,
            [NUMBER(13, 4)]
            decimal?
             p_dto_valor
            ,
           [VARCHAR2(4000)] out string p_mensaje_info
          ,
           [VARCHAR2(4000)] out string p_mensaje_error
            );

        /// <summary>
        /// Short form that forwards every input unchanged and raises any reported error as
        /// SpyroException; the info message still comes back to the caller.
        /// </summary>
        public static void INSERTAR_DTO(IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggdtotip_cod, [NUMBER(8)] int? p_ggclipr_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(10)] string p_gaclasif_tip_d, [VARCHAR2(10)] string p_gaclasif_d, [VARCHAR2(10)] string p_gaclasif_h, [DATE] DateTime? p_f_desde, [DATE] DateTime? p_f_hasta, [NUMBER(13, 4)] decimal? p_desde, [NUMBER(13, 4)] decimal? p_dto_valor, [VARCHAR2(4000)] out string p_mensaje_info)
        {
            string p_mensaje_error;
            INSERTAR_DTO(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggdtotip_cod, p_ggclipr_cod, p_gaart_cod, p_gaclasif_tip_d, p_gaclasif_d, p_gaclasif_h, p_f_desde, p_f_hasta, p_desde, p_dto_valor, out p_mensaje_info, out p_mensaje_error);
            if (!string.IsNullOrEmpty(p_mensaje_error)) throw new SpyroException(p_mensaje_error, "BRARETEC_NE098_PKG.INSERTAR_DTO");
            
        }

        /// <summary>
        /// Unlike the other full overloads, its parameters carry no type attributes; the sizes are
        /// declared only on the __INSERTAR_DTO delegate it calls.
        /// </summary>
        public static void INSERTAR_DTO(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggdtotip_cod, int? p_ggclipr_cod, string p_gaart_cod, string p_gaclasif_tip_d, string p_gaclasif_d, string p_gaclasif_h, DateTime? p_f_desde, DateTime? p_f_hasta, decimal? p_desde, decimal? p_dto_valor, out string p_mensaje_info, out string p_mensaje_error)
        {
            var conexion = p_transaccion.Connection;
            __INSERTAR_DTO funcion;
            try
            {
                funcion = Funcion.Crear<__INSERTAR_DTO>(conexion);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.INSERTAR_DTO");
            }

            try
            {
                // Arguments go in delegate order. Swapping p_f_desde with p_f_hasta, or p_desde
                // with p_dto_valor, would still compile because each pair has the same type, so
                // keep this order with care.
                funcion(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggdtotip_cod, p_ggclipr_cod, p_gaart_cod, p_gaclasif_tip_d, p_gaclasif_d, p_gaclasif_h, p_f_desde, p_f_hasta, p_desde, p_dto_valor, out p_mensaje_info, out p_mensaje_error);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_NE098_PKG.INSERTAR_DTO");
            }
        }

    }
}
