/*
 * Exposes functions of a database package, each named in a Nombre attribute, as static C# methods
 * that run inside a transaction the caller supplies. Every function is declared in up to three
 * parts: a delegate type whose parameter attributes record database types and sizes, a public
 * static method with the same parameters minus those attributes, and, for functions that return
 * rows, an interface of get-only columns. Each method takes the connection from the transaction,
 * asks Funcion.Crear for an instance of the matching delegate type, and then invokes that instance
 * with the transaction and the forwarded arguments. A failure in either step is rethrown as
 * SpyroException with the original message and the package-qualified function name. The class has
 * no fields, so calls share nothing except the transaction and connection passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Holds, for each package function, a delegate, its wrapper and, where rows come back, a row
    /// interface, kept together in that order. The LINEASALB, LINEASOFE and LINEASPED groups each
    /// come as three functions: FILTRO, FILTRO_SUM and NUMFILAS. Their filter parameters match,
    /// except that only FILTRO also takes p_orden, p_dirorden, p_lonpagina and p_numpagina. Nothing
    /// in this class links the three calls, so a caller that combines a row list, a count and
    /// totals must pass the same filter values to each call itself.
    /// </summary>
    public static class Braretec_ne029_pkg
    {
        //Function DAME_ARTICULOS_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_ARTICULOS_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_ARTICULOS_FILTRO> __DAME_ARTICULOS_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4000)] string p_criterio)
        ;
        /// <summary>
        /// Returns IDAME_ARTICULOS_FILTRO rows for the filter values given. The delegate declares
        /// p_empgrupo_cod, p_ggobstip_cod and p_idiomas_cod as VARCHAR2(4), p_tip_vc as VARCHAR2(1)
        /// and p_criterio as VARCHAR2(4000). This wrapper checks none of those lengths and passes
        /// null strings on unchanged, so any limit is applied only by whatever runs behind the
        /// delegate.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_ARTICULOS_FILTRO> DAME_ARTICULOS_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggobstip_cod, string p_idiomas_cod, string p_criterio)
        {
            System.Data.IDbConnection __conexion;
            // The transaction must not be null: Connection is read before either try block, so a
            // null transaction raises NullReferenceException directly instead of a SpyroException.
            __conexion = p_transaccion.Connection;

            // Declared outside the try blocks so that the instance built in the first block is
            // still in scope for the invocation in the second.
            __DAME_ARTICULOS_FILTRO __llamada;
            try
            {
                // The type argument is the only thing passed here that identifies a target. Its
                // declaration carries the Nombre attribute with the package-qualified name and the
                // database type attribute on each parameter. Pointing this call at a different
                // delegate type would change which declaration is used.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_ARTICULOS_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                // Only the message text of the caught exception goes into the SpyroException. The
                // second argument repeats the string in the Nombre attribute above, so both
                // strings must be edited together if the function is renamed.
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_ARTICULOS_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_ARTICULOS_FILTRO> __retorno;
            // A separate try block keeps creation failures and invocation failures apart in the
            // code, although both are rethrown with the same name.
            try
            {
                // Arguments are forwarded by position in the delegate's order, which is the same
                // as this method's order. Most arguments are strings, so swapping two of them in
                // either list would still compile but send each value to the wrong database
                // parameter.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggobstip_cod, p_idiomas_cod, p_criterio);
            }

            catch (System.Exception e)
            {
                // Uses the same function name as the creation failure above, so the SpyroException
                // alone does not show which of the two steps failed.
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_ARTICULOS_FILTRO");
            }
            // Returned as the delegate produced it, with no copy or materialisation in this
            // method. Any exception raised later, while the caller enumerates the sequence,
            // happens outside both try blocks and is not turned into a SpyroException.
            return __retorno;
        }

        /// <summary>
        /// Row shape for DAME_ARTICULOS_FILTRO: two string columns with getters only, so callers
        /// can read values through this interface but cannot set them.
        /// </summary>
        public interface IDAME_ARTICULOS_FILTRO
        {
            System.String COD { get; }
            System.String DESCRIP { get; }
        }
        //Function DAME_CLASIFSART_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_CLASIFSART_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_CLASIFSART_FILTRO> __DAME_CLASIFSART_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(10)] string p_gaclatip_cod, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4000)] string p_criterio)
        ;
        /// <summary>
        /// Unlike most functions here, it takes no p_empgrupo_cod or p_tip_vc. Apart from the
        /// transaction, its only inputs are p_gaclatip_cod, declared VARCHAR2(10), p_idiomas_cod,
        /// declared VARCHAR2(4), and the VARCHAR2(4000) p_criterio.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_CLASIFSART_FILTRO> DAME_CLASIFSART_FILTRO(System.Data.IDbTransaction p_transaccion, string p_gaclatip_cod, string p_idiomas_cod, string p_criterio)
        {
            System.Data.IDbConnection __conexion;
            // Needed only by Funcion.Crear; the invocation below takes the transaction instead,
            // which carries the same connection.
            __conexion = p_transaccion.Connection;

            __DAME_CLASIFSART_FILTRO __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_CLASIFSART_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                // Replaces any creation error with a SpyroException that names
                // DAME_CLASIFSART_FILTRO, keeping only the message text.
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_CLASIFSART_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_CLASIFSART_FILTRO> __retorno;
            try
            {
                // The three strings are forwarded in delegate order, so p_gaclatip_cod must stay
                // first after the transaction in both signatures.
                __retorno = __llamada(p_transaccion, p_gaclatip_cod, p_idiomas_cod, p_criterio);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_CLASIFSART_FILTRO");
            }
            // May be null or empty only if the delegate returns it that way; this method adds no
            // null check before returning.
            return __retorno;
        }

        /// <summary>
        /// Each row carries GACLATIP_COD as its own column next to COD, DESCRIP and OBSER, all four
        /// of them strings.
        /// </summary>
        public interface IDAME_CLASIFSART_FILTRO
        {
            System.String GACLATIP_COD { get; }
            System.String COD { get; }
            System.String DESCRIP { get; }
            System.String OBSER { get; }
        }
        //Function DAME_CLIENTES_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_CLIENTES_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_CLIENTES_FILTRO> __DAME_CLIENTES_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(4000)] string p_criterio, [VARCHAR2(4000)] string p_seleccion, [VARCHAR2(4000)] string p_paramseleccion, [VARCHAR2(4000)] string p_orden, [VARCHAR2(4000)] string p_dirorden)
        ;
        /// <summary>
        /// p_gvagente_cod is a nullable int mapped to NUMBER(8), so a non-null value fits the
        /// declared precision only between -99999999 and 99999999. The last five arguments are all
        /// VARCHAR2(4000) strings in a fixed order: p_criterio, p_seleccion, p_paramseleccion,
        /// p_orden and p_dirorden. The compiler cannot tell them apart if that order is changed.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_CLIENTES_FILTRO> DAME_CLIENTES_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, System.Nullable<int> p_gvagente_cod, string p_criterio, string p_seleccion, string p_paramseleccion, string p_orden, string p_dirorden)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_CLIENTES_FILTRO __llamada;
            try
            {
                // The creation step does not depend on the filter values, so a failure here
                // happens before any argument is looked at.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_CLIENTES_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_CLIENTES_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_CLIENTES_FILTRO> __retorno;
            try
            {
                // All nine arguments, including the transaction, go through in declaration order.
                // p_gvagente_cod is the only non-string argument and stays in third place after
                // the transaction.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_gvagente_cod, p_criterio, p_seleccion, p_paramseleccion, p_orden, p_dirorden);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_CLIENTES_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// COD is a nullable int here, unlike the string COD of the article, payment and
        /// document-type rows, so code that handles COD generically across these rows must deal
        /// with both types. SELECCIONADO is exposed as a plain string column.
        /// </summary>
        public interface IDAME_CLIENTES_FILTRO
        {
            System.Nullable<int> COD { get; }
            System.String NOMBRE { get; }
            System.String RSOCIAL_COD { get; }
            System.String SELECCIONADO { get; }
        }
        //Function DAME_DESCUENTOS_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_DESCUENTOS_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_DESCUENTOS_FILTRO> __DAME_DESCUENTOS_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggdtotip_cod, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(4)] string p_idiomas_cod, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(40)] string p_gaart_descrip, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [VARCHAR2(10)] string p_gaclatip_cod, [VARCHAR2(10)] string p_gaclasif_cod, [VARCHAR2(6)] string p_fpago_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_filtro_agentes)
        ;
        /// <summary>
        /// Takes seventeen filter arguments after the transaction. Strings with similar names have
        /// different declared sizes: p_gaart_cod is VARCHAR2(20), p_gaart_descrip VARCHAR2(40),
        /// p_srefer VARCHAR2(20), p_sdescrip VARCHAR2(2000), p_gaclatip_cod and p_gaclasif_cod
        /// VARCHAR2(10), and p_fpago_cod VARCHAR2(6). p_f_ini and p_f_fin are nullable DateTime
        /// values mapped to DATE.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_DESCUENTOS_FILTRO> DAME_DESCUENTOS_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggdtotip_cod, string p_ggobstip_cod, string p_idiomas_cod, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_gaart_descrip, string p_srefer, string p_sdescrip, string p_gaclatip_cod, string p_gaclasif_cod, string p_fpago_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_filtro_agentes)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_DESCUENTOS_FILTRO __llamada;
            try
            {
                // The delegate type named here is the one with the seventeen attributed
                // parameters, so adding a filter means changing the delegate, this method's
                // signature and the forwarding call together.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_DESCUENTOS_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_DESCUENTOS_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_DESCUENTOS_FILTRO> __retorno;
            try
            {
                // The order must match __DAME_DESCUENTOS_FILTRO exactly. p_ggdtotip_cod comes
                // before p_ggobstip_cod, and both are VARCHAR2(4) strings, so swapping them would
                // compile without complaint.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggdtotip_cod, p_ggobstip_cod, p_idiomas_cod, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_gaart_descrip, p_srefer, p_sdescrip, p_gaclatip_cod, p_gaclasif_cod, p_fpago_cod, p_f_ini, p_f_fin, p_filtro_agentes);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_DESCUENTOS_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Row shape with nineteen columns. Classification and payment columns come in _D and _H
        /// pairs, each with a matching _DESCRIP column, while the call takes a single
        /// p_gaclasif_cod and a single p_fpago_cod.
        /// </summary>
        public interface IDAME_DESCUENTOS_FILTRO
        {
            System.Nullable<int> GGCLIPR_COD { get; }
            System.String NOMBRE { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            System.String SREFER { get; }
            System.String SDESCRIP { get; }
            System.String GACLATIP_COD { get; }
            System.String GACLASIF_D { get; }
            System.String GACLASIF_H { get; }
            System.String GACLASIF_D_DESCRIP { get; }
            System.String GACLASIF_H_DESCRIP { get; }
            System.String FPAGO_D { get; }
            System.String FPAGO_H { get; }
            System.String FPAGO_D_DESCRIP { get; }
            System.String FPAGO_H_DESCRIP { get; }
            /// <summary>
            /// F_DESDE and F_HASTA are nullable dates, so a row without one of them reaches the
            /// caller as null rather than as DateTime.MinValue.
            /// </summary>
            System.Nullable<System.DateTime> F_DESDE { get; }
            System.Nullable<System.DateTime> F_HASTA { get; }
            /// <summary>
            /// DESDE and DTO are nullable decimals, so a database NULL reaches the caller as null
            /// and not as zero.
            /// </summary>
            System.Nullable<decimal> DESDE { get; }
            System.Nullable<decimal> DTO { get; }
        }
        //Function DAME_FORMASPAGO_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_FORMASPAGO_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_FORMASPAGO_FILTRO> __DAME_FORMASPAGO_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4000)] string p_criterio)
        ;
        /// <summary>
        /// Has the shortest argument list in the class: after the transaction, only p_idiomas_cod,
        /// declared VARCHAR2(4), and p_criterio, declared VARCHAR2(4000). No company-group or
        /// p_tip_vc argument narrows the result.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_FORMASPAGO_FILTRO> DAME_FORMASPAGO_FILTRO(System.Data.IDbTransaction p_transaccion, string p_idiomas_cod, string p_criterio)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_FORMASPAGO_FILTRO __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_FORMASPAGO_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_FORMASPAGO_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_FORMASPAGO_FILTRO> __retorno;
            try
            {
                // Both strings are forwarded unchanged, in the same order as the delegate declares
                // them.
                __retorno = __llamada(p_transaccion, p_idiomas_cod, p_criterio);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_FORMASPAGO_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Has the same two members as IDAME_ARTICULOS_FILTRO, but it is a separate interface, so a
        /// value of one type cannot be used where the other is expected without mapping.
        /// </summary>
        public interface IDAME_FORMASPAGO_FILTRO
        {
            System.String COD { get; }
            System.String DESCRIP { get; }
        }
        //Function DAME_LINEASALB_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASALB_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASALB_FILTRO> __DAME_LINEASALB_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggalbtip_cod, [NUMBER(8)] System.Nullable<int> p_n_albaran, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [NUMBER(8)] System.Nullable<int> p_n_fact_asoc, [VARCHAR2(8)] string p_ggpedtip_cod_ori, [NUMBER(8)] System.Nullable<int> p_n_pedido_ori, [VARCHAR2(4000)] string p_orden, [VARCHAR2(4000)] string p_dirorden, [NUMBER] System.Nullable<decimal> p_lonpagina, [NUMBER] System.Nullable<decimal> p_numpagina, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn)
        ;
        /// <summary>
        /// Takes twenty-four filter arguments after the transaction. Besides the line filters, it
        /// takes p_n_fact_asoc, p_ggpedtip_cod_ori and p_n_pedido_ori, which the offer and order
        /// line functions do not have. p_lonpagina and p_numpagina are nullable decimals mapped to
        /// NUMBER with no precision. p_orden and p_dirorden are VARCHAR2(4000) strings.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASALB_FILTRO> DAME_LINEASALB_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggalbtip_cod, System.Nullable<int> p_n_albaran, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, System.Nullable<int> p_n_fact_asoc, string p_ggpedtip_cod_ori, System.Nullable<int> p_n_pedido_ori, string p_orden, string p_dirorden, System.Nullable<decimal> p_lonpagina, System.Nullable<decimal> p_numpagina, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASALB_FILTRO __llamada;
            try
            {
                // Each call goes through Funcion.Crear again; this class keeps no delegate between
                // calls.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASALB_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASALB_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASALB_FILTRO> __retorno;
            try
            {
                // p_orden and p_dirorden sit between p_n_pedido_ori and p_lonpagina. The SUM and
                // NUMFILAS variants leave out those two and the two page arguments, so every later
                // argument moves up four positions in their lists.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_n_fact_asoc, p_ggpedtip_cod_ori, p_n_pedido_ori, p_orden, p_dirorden, p_lonpagina, p_numpagina, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASALB_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Row shape with seventeen columns. Document identity (EMPGRUPO_COD, EMP_COD, TIP_VC,
        /// GGALBTIP_COD, N_ALBARAN) comes first, then line data, and finally MONEDAS_COD, the code
        /// for the amount columns.
        /// </summary>
        public interface IDAME_LINEASALB_FILTRO
        {
            System.String EMPGRUPO_COD { get; }
            System.String EMP_COD { get; }
            System.String TIP_VC { get; }
            System.String GGALBTIP_COD { get; }
            System.Nullable<int> N_ALBARAN { get; }
            System.String SU_REF_ALB { get; }
            System.Nullable<System.DateTime> F_ALBARAN { get; }
            System.Nullable<int> GGCLIPR_COD { get; }
            System.String NOMBRE { get; }
            /// <summary>
            /// N_LIN is declared as a string here, while the offer and order line rows declare it
            /// as a nullable int. Code that shares logic across the three row types has to convert
            /// this column.
            /// </summary>
            System.String N_LIN { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            /// <summary>
            /// C_UNI1, PR_PRECIO, DTO_MEDIO and I_NETOEXT use the same names as the four totals
            /// that DAME_LINEASALB_FILTRO_SUM returns through its out parameters.
            /// </summary>
            System.Nullable<decimal> C_UNI1 { get; }
            System.Nullable<decimal> PR_PRECIO { get; }
            System.Nullable<decimal> DTO_MEDIO { get; }
            System.Nullable<decimal> I_NETOEXT { get; }
            System.String MONEDAS_COD { get; }
        }
        //Function DAME_LINEASALB_FILTRO_SUM
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASALB_FILTRO_SUM")]
        public delegate void __DAME_LINEASALB_FILTRO_SUM(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggalbtip_cod, [NUMBER(8)] System.Nullable<int> p_n_albaran, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [NUMBER(8)] System.Nullable<int> p_n_fact_asoc, [VARCHAR2(8)] string p_ggpedtip_cod_ori, [NUMBER(8)] System.Nullable<int> p_n_pedido_ori, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn, [NUMBER(13,4)] out System.Nullable<decimal> p_c_uni1_tot, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_precio_tot, [NUMBER(14,2)] out System.Nullable<decimal> p_dto_medio_tot, [NUMBER(14,2)] out System.Nullable<decimal> p_i_netoext_tot)
        ;
        /// <summary>
        /// Returns nothing; its results are the four out totals. The declared types set their
        /// ranges. p_c_uni1_tot and p_pr_precio_tot are NUMBER(13,4): at most nine integer digits
        /// and four decimals, for example 123456789.1234. p_dto_medio_tot and p_i_netoext_tot are
        /// NUMBER(14,2): at most twelve integer digits and two decimals, for example
        /// 123456789012.34.
        /// </summary>
        public static void DAME_LINEASALB_FILTRO_SUM(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggalbtip_cod, System.Nullable<int> p_n_albaran, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, System.Nullable<int> p_n_fact_asoc, string p_ggpedtip_cod_ori, System.Nullable<int> p_n_pedido_ori, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn, out System.Nullable<decimal> p_c_uni1_tot, out System.Nullable<decimal> p_pr_precio_tot, out System.Nullable<decimal> p_dto_medio_tot, out System.Nullable<decimal> p_i_netoext_tot)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASALB_FILTRO_SUM __llamada;
            try
            {
                // A failure here happens before the delegate call, so the out parameters stay
                // unassigned, and the method leaves through the throw below.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASALB_FILTRO_SUM>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASALB_FILTRO_SUM");

            }

            try
            {
                // Nothing follows this call in the method, so the out totals are exactly what the
                // delegate wrote. This method sets no default. If the call throws, a
                // SpyroException propagates, and the caller must not rely on the variables it
                // passed.
                __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_n_fact_asoc, p_ggpedtip_cod_ori, p_n_pedido_ori, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn, out p_c_uni1_tot, out p_pr_precio_tot, out p_dto_medio_tot, out p_i_netoext_tot);
            }

            catch (System.Exception e)
            {
                // Wraps the invocation failure with the _SUM name, which differs from the name
                // used by the FILTRO variant, so the exception shows which of the related calls
                // failed.
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASALB_FILTRO_SUM");
            }


        }
        //Function DAME_LINEASALB_NUMFILAS
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASALB_NUMFILAS")]
        [return: NUMBER]
        public delegate System.Nullable<decimal> __DAME_LINEASALB_NUMFILAS(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggalbtip_cod, [NUMBER(8)] System.Nullable<int> p_n_albaran, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [NUMBER(8)] System.Nullable<int> p_n_fact_asoc, [VARCHAR2(8)] string p_ggpedtip_cod_ori, [NUMBER(8)] System.Nullable<int> p_n_pedido_ori, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn)
        ;
        /// <summary>
        /// Returns the function's NUMBER result as a nullable decimal, as declared by the return
        /// attribute on the delegate. A caller that wants an integer count must handle a null
        /// result itself and convert the value.
        /// </summary>
        public static System.Nullable<decimal> DAME_LINEASALB_NUMFILAS(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggalbtip_cod, System.Nullable<int> p_n_albaran, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, System.Nullable<int> p_n_fact_asoc, string p_ggpedtip_cod_ori, System.Nullable<int> p_n_pedido_ori, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASALB_NUMFILAS __llamada;
            try
            {
                // Built from __DAME_LINEASALB_NUMFILAS, whose parameter list matches the _SUM
                // delegate except for the four out totals.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASALB_NUMFILAS>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASALB_NUMFILAS");

            }

            System.Nullable<decimal> __retorno;
            try
            {
                // Forwards the twenty filter arguments in the same order as the _SUM call above,
                // without the page and sort arguments.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggalbtip_cod, p_n_albaran, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_n_fact_asoc, p_ggpedtip_cod_ori, p_n_pedido_ori, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASALB_NUMFILAS");
            }
            // Passed back unchanged, including null.
            return __retorno;
        }

        //Function DAME_LINEASCONFPR_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASCONFPR_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASCONFPR_FILTRO> __DAME_LINEASCONFPR_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(30)] string p_usrnom_cod, [VARCHAR2(4000)] string p_id_reg, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_ggclipr_des, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(4000)] string p_copiar_sn)
        ;
        /// <summary>
        /// Takes p_ggclipr_cod and p_ggclipr_des next to each other, both as NUMBER(8) nullable
        /// ints, so their order must stay matched in this signature, the delegate and the
        /// forwarding call. p_usrnom_cod is VARCHAR2(30), and p_id_reg and p_copiar_sn are
        /// VARCHAR2(4000).
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASCONFPR_FILTRO> DAME_LINEASCONFPR_FILTRO(System.Data.IDbTransaction p_transaccion, string p_usrnom_cod, string p_id_reg, string p_empgrupo_cod, string p_tip_vc, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_ggclipr_des, string p_idiomas_cod, string p_ggobstip_cod, string p_copiar_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASCONFPR_FILTRO __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASCONFPR_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASCONFPR_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASCONFPR_FILTRO> __retorno;
            try
            {
                // Nine arguments after the transaction, with p_usrnom_cod and p_id_reg coming
                // before the company group, unlike the other functions here.
                __retorno = __llamada(p_transaccion, p_usrnom_cod, p_id_reg, p_empgrupo_cod, p_tip_vc, p_ggclipr_cod, p_ggclipr_des, p_idiomas_cod, p_ggobstip_cod, p_copiar_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASCONFPR_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Row columns come in _ORI and _DES pairs for SREFER, SDESCRIP, F_HASTA, DESDE and PRECIO.
        /// F_DESDE appears only once. The row has GGCLIPR_DES but no GGCLIPR_COD column. COPIAR_SN
        /// is a string column with the same base name as the p_copiar_sn argument.
        /// </summary>
        public interface IDAME_LINEASCONFPR_FILTRO
        {
            System.Nullable<int> GGCLIPR_DES { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            System.Nullable<System.DateTime> F_DESDE { get; }
            System.String SREFER_ORI { get; }
            System.String SDESCRIP_ORI { get; }
            System.Nullable<System.DateTime> F_HASTA_ORI { get; }
            System.Nullable<decimal> DESDE_ORI { get; }
            System.Nullable<decimal> PRECIO_ORI { get; }
            System.String SREFER_DES { get; }
            System.String SDESCRIP_DES { get; }
            System.Nullable<System.DateTime> F_HASTA_DES { get; }
            System.Nullable<decimal> DESDE_DES { get; }
            System.Nullable<decimal> PRECIO_DES { get; }
            System.String COPIAR_SN { get; }
        }
        //Function DAME_LINEASOFE_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASOFE_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASOFE_FILTRO> __DAME_LINEASOFE_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggofetip_cod, [NUMBER(8)] System.Nullable<int> p_n_ofe, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_orden, [VARCHAR2(4000)] string p_dirorden, [NUMBER] System.Nullable<decimal> p_lonpagina, [NUMBER] System.Nullable<decimal> p_numpagina, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn)
        ;
        /// <summary>
        /// Takes the same kind of filter list as the delivery-line function but without
        /// p_n_fact_asoc, p_ggpedtip_cod_ori and p_n_pedido_ori, for twenty-one arguments after the
        /// transaction. It uses p_ggofetip_cod, declared VARCHAR2(8), and p_n_ofe, declared
        /// NUMBER(8).
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASOFE_FILTRO> DAME_LINEASOFE_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggofetip_cod, System.Nullable<int> p_n_ofe, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_orden, string p_dirorden, System.Nullable<decimal> p_lonpagina, System.Nullable<decimal> p_numpagina, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASOFE_FILTRO __llamada;
            try
            {
                // Any error raised while building the delegate is reported under
                // DAME_LINEASOFE_FILTRO, with only its message kept.
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASOFE_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASOFE_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASOFE_FILTRO> __retorno;
            try
            {
                // p_orden, p_dirorden, p_lonpagina and p_numpagina follow p_f_fin directly in this
                // list. This is the block that the SUM and NUMFILAS variants leave out.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_orden, p_dirorden, p_lonpagina, p_numpagina, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASOFE_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Row shape matching the delivery-line row, with offer columns (GGOFETIP_COD, N_OFE,
        /// SU_REF_OFE, F_OFE) in place of the delivery ones.
        /// </summary>
        public interface IDAME_LINEASOFE_FILTRO
        {
            System.String EMPGRUPO_COD { get; }
            System.String EMP_COD { get; }
            System.String TIP_VC { get; }
            System.String GGOFETIP_COD { get; }
            System.Nullable<int> N_OFE { get; }
            System.String SU_REF_OFE { get; }
            System.Nullable<System.DateTime> F_OFE { get; }
            System.Nullable<int> GGCLIPR_COD { get; }
            System.String NOMBRE { get; }
            /// <summary>
            /// N_LIN is a nullable int in this row.
            /// </summary>
            System.Nullable<int> N_LIN { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            System.Nullable<decimal> C_UNI1 { get; }
            System.Nullable<decimal> PR_PRECIO { get; }
            System.Nullable<decimal> DTO_MEDIO { get; }
            System.Nullable<decimal> I_NETOEXT { get; }
            System.String MONEDAS_COD { get; }
        }
        //Function DAME_LINEASOFE_FILTRO_SUM
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASOFE_FILTRO_SUM")]
        public delegate void __DAME_LINEASOFE_FILTRO_SUM(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggofetip_cod, [NUMBER(8)] System.Nullable<int> p_n_ofe, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn, [NUMBER(13,4)] out System.Nullable<decimal> p_c_uni1_tot, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_precio_tot, [NUMBER(14,2)] out System.Nullable<decimal> p_dto_medio_tot, [NUMBER(14,2)] out System.Nullable<decimal> p_i_netoext_tot)
        ;
        /// <summary>
        /// Returns its four totals through out parameters declared NUMBER(13,4), NUMBER(13,4),
        /// NUMBER(14,2) and NUMBER(14,2), in that order. The seventeen filter arguments before them
        /// match DAME_LINEASOFE_NUMFILAS.
        /// </summary>
        public static void DAME_LINEASOFE_FILTRO_SUM(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggofetip_cod, System.Nullable<int> p_n_ofe, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn, out System.Nullable<decimal> p_c_uni1_tot, out System.Nullable<decimal> p_pr_precio_tot, out System.Nullable<decimal> p_dto_medio_tot, out System.Nullable<decimal> p_i_netoext_tot)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASOFE_FILTRO_SUM __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASOFE_FILTRO_SUM>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASOFE_FILTRO_SUM");

            }

            try
            {
                // The out arguments are passed straight through to the delegate, so the values the
                // caller receives are the delegate's values, with no rounding or null replacement
                // here.
                __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn, out p_c_uni1_tot, out p_pr_precio_tot, out p_dto_medio_tot, out p_i_netoext_tot);
            }

            catch (System.Exception e)
            {
                // The invocation failure carries the _SUM name; the out variables must not be used
                // after it.
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASOFE_FILTRO_SUM");
            }


        }
        //Function DAME_LINEASOFE_NUMFILAS
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASOFE_NUMFILAS")]
        [return: NUMBER]
        public delegate System.Nullable<decimal> __DAME_LINEASOFE_NUMFILAS(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggofetip_cod, [NUMBER(8)] System.Nullable<int> p_n_ofe, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn)
        ;
        /// <summary>
        /// Row count for the same offer-line filters that DAME_LINEASOFE_FILTRO takes, minus
        /// sorting and paging; the count comes back as a nullable decimal.
        /// </summary>
        public static System.Nullable<decimal> DAME_LINEASOFE_NUMFILAS(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggofetip_cod, System.Nullable<int> p_n_ofe, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASOFE_NUMFILAS __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASOFE_NUMFILAS>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASOFE_NUMFILAS");

            }

            System.Nullable<decimal> __retorno;
            try
            {
                // Argument order matches __DAME_LINEASOFE_NUMFILAS exactly; p_series_si and
                // p_series_no come right after p_f_fin here.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggofetip_cod, p_n_ofe, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASOFE_NUMFILAS");
            }
            return __retorno;
        }

        //Function DAME_LINEASPED_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASPED_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASPED_FILTRO> __DAME_LINEASPED_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] System.Nullable<int> p_n_pedido, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_orden, [VARCHAR2(4000)] string p_dirorden, [NUMBER] System.Nullable<decimal> p_lonpagina, [NUMBER] System.Nullable<decimal> p_numpagina, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn)
        ;
        /// <summary>
        /// Has the same shape as the offer-line function, with p_ggpedtip_cod, declared
        /// VARCHAR2(8), and p_n_pedido, declared NUMBER(8), in place of the offer type and number.
        /// It takes twenty-one arguments after the transaction.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASPED_FILTRO> DAME_LINEASPED_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_orden, string p_dirorden, System.Nullable<decimal> p_lonpagina, System.Nullable<decimal> p_numpagina, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASPED_FILTRO __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASPED_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASPED_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_LINEASPED_FILTRO> __retorno;
            try
            {
                // Forwarded positionally; p_descrip is declared VARCHAR2(800), wider than the
                // twenty-character p_gaart_cod just before it.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_orden, p_dirorden, p_lonpagina, p_numpagina, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASPED_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Row shape for order lines. GGPEDTIP_COD, N_PEDIDO, SU_REF_PED and F_PED identify the
        /// document, and N_LIN is a nullable int.
        /// </summary>
        public interface IDAME_LINEASPED_FILTRO
        {
            System.String EMPGRUPO_COD { get; }
            System.String EMP_COD { get; }
            System.String TIP_VC { get; }
            System.String GGPEDTIP_COD { get; }
            System.Nullable<int> N_PEDIDO { get; }
            System.String SU_REF_PED { get; }
            System.Nullable<System.DateTime> F_PED { get; }
            System.Nullable<int> GGCLIPR_COD { get; }
            System.String NOMBRE { get; }
            System.Nullable<int> N_LIN { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            System.Nullable<decimal> C_UNI1 { get; }
            System.Nullable<decimal> PR_PRECIO { get; }
            System.Nullable<decimal> DTO_MEDIO { get; }
            System.Nullable<decimal> I_NETOEXT { get; }
            System.String MONEDAS_COD { get; }
        }
        //Function DAME_LINEASPED_FILTRO_SUM
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASPED_FILTRO_SUM")]
        public delegate void __DAME_LINEASPED_FILTRO_SUM(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] System.Nullable<int> p_n_pedido, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn, [NUMBER(13,4)] out System.Nullable<decimal> p_c_uni1_tot, [NUMBER(13,4)] out System.Nullable<decimal> p_pr_precio_tot, [NUMBER(14,2)] out System.Nullable<decimal> p_dto_medio_tot, [NUMBER(14,2)] out System.Nullable<decimal> p_i_netoext_tot)
        ;
        /// <summary>
        /// Totals for the order-line filters, returned through four out parameters with the same
        /// NUMBER(13,4) and NUMBER(14,2) scales as the other _SUM functions.
        /// </summary>
        public static void DAME_LINEASPED_FILTRO_SUM(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn, out System.Nullable<decimal> p_c_uni1_tot, out System.Nullable<decimal> p_pr_precio_tot, out System.Nullable<decimal> p_dto_medio_tot, out System.Nullable<decimal> p_i_netoext_tot)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASPED_FILTRO_SUM __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASPED_FILTRO_SUM>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASPED_FILTRO_SUM");

            }

            try
            {
                // The four out totals come last, after p_solo_art_catalogo_sn. Their order
                // (c_uni1, pr_precio, dto_medio, i_netoext) must match the delegate.
                __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn, out p_c_uni1_tot, out p_pr_precio_tot, out p_dto_medio_tot, out p_i_netoext_tot);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASPED_FILTRO_SUM");
            }


        }
        //Function DAME_LINEASPED_NUMFILAS
        [Nombre("BRARETEC_NE029_PKG.DAME_LINEASPED_NUMFILAS")]
        [return: NUMBER]
        public delegate System.Nullable<decimal> __DAME_LINEASPED_NUMFILAS(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(4)] string p_emp_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(8)] string p_ggpedtip_cod, [NUMBER(8)] System.Nullable<int> p_n_pedido, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(800)] string p_descrip, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4)] string p_ggobstip_cod, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_series_si, [VARCHAR2(4000)] string p_series_no, [VARCHAR2(4000)] string p_filtro_agentes, [VARCHAR2(4000)] string p_solo_art_catalogo_sn)
        ;
        /// <summary>
        /// Row count for the order-line filters without sorting and paging; the result is a
        /// nullable decimal returned unchanged.
        /// </summary>
        public static System.Nullable<decimal> DAME_LINEASPED_NUMFILAS(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_tip_vc, string p_ggpedtip_cod, System.Nullable<int> p_n_pedido, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_descrip, string p_idiomas_cod, string p_ggobstip_cod, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_series_si, string p_series_no, string p_filtro_agentes, string p_solo_art_catalogo_sn)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_LINEASPED_NUMFILAS __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_LINEASPED_NUMFILAS>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASPED_NUMFILAS");

            }

            System.Nullable<decimal> __retorno;
            try
            {
                // The twenty filter arguments in the same order as DAME_LINEASPED_FILTRO_SUM,
                // without its out totals.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_ggpedtip_cod, p_n_pedido, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_descrip, p_idiomas_cod, p_ggobstip_cod, p_f_ini, p_f_fin, p_series_si, p_series_no, p_filtro_agentes, p_solo_art_catalogo_sn);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_LINEASPED_NUMFILAS");
            }
            return __retorno;
        }

        //Function DAME_TIPOSDOC_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_TIPOSDOC_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_TIPOSDOC_FILTRO> __DAME_TIPOSDOC_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4000)] string p_ggtipdoc, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_idiomas_cod)
        ;
        /// <summary>
        /// p_ggtipdoc, declared VARCHAR2(4000), comes first, before p_empgrupo_cod. In the other
        /// functions the company group leads the list, so callers moving from another function here
        /// must not reuse that argument order.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_TIPOSDOC_FILTRO> DAME_TIPOSDOC_FILTRO(System.Data.IDbTransaction p_transaccion, string p_ggtipdoc, string p_empgrupo_cod, string p_tip_vc, string p_idiomas_cod)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_TIPOSDOC_FILTRO __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_TIPOSDOC_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_TIPOSDOC_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_TIPOSDOC_FILTRO> __retorno;
            try
            {
                // Four string arguments after the transaction, forwarded in the delegate's order.
                __retorno = __llamada(p_transaccion, p_ggtipdoc, p_empgrupo_cod, p_tip_vc, p_idiomas_cod);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_TIPOSDOC_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// The row column is spelled TIPVC, without the underscore used by the p_tip_vc argument
        /// and by the TIP_VC columns of the line rows.
        /// </summary>
        public interface IDAME_TIPOSDOC_FILTRO
        {
            System.String TIPVC { get; }
            System.String COD { get; }
            System.String DESCRIP { get; }
        }
        //Function DAME_VIGENCIAS_FILTRO
        [Nombre("BRARETEC_NE029_PKG.DAME_VIGENCIAS_FILTRO")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_VIGENCIAS_FILTRO> __DAME_VIGENCIAS_FILTRO(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4000)] string p_criterio, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(40)] string p_gaart_descrip, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_filtro_agentes)
        ;
        /// <summary>
        /// Takes fourteen filter arguments after the transaction, with p_criterio coming before the
        /// customer, agent and article filters. p_gaart_descrip is VARCHAR2(40) and p_sdescrip is
        /// VARCHAR2(2000).
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_VIGENCIAS_FILTRO> DAME_VIGENCIAS_FILTRO(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggobstip_cod, string p_idiomas_cod, string p_criterio, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_gaart_descrip, string p_srefer, string p_sdescrip, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_filtro_agentes)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_VIGENCIAS_FILTRO __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_VIGENCIAS_FILTRO>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_VIGENCIAS_FILTRO");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_VIGENCIAS_FILTRO> __retorno;
            try
            {
                // Forwarded positionally. p_f_ini and p_f_fin are the only nullable DateTime
                // arguments, followed by p_filtro_agentes.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggobstip_cod, p_idiomas_cod, p_criterio, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_gaart_descrip, p_srefer, p_sdescrip, p_f_ini, p_f_fin, p_filtro_agentes);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_VIGENCIAS_FILTRO");
            }
            return __retorno;
        }

        /// <summary>
        /// Row shape with twelve columns: customer, article and reference data, a validity window
        /// (F_DESDE, F_HASTA), then the nullable decimals DESDE, PRECIO and PR_MIN_TEORICO, and
        /// MONEDAS_COD.
        /// </summary>
        public interface IDAME_VIGENCIAS_FILTRO
        {
            System.Nullable<int> GGCLIPR_COD { get; }
            System.String NOMBRE { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            System.String SREFER { get; }
            System.String SDESCRIP { get; }
            System.Nullable<System.DateTime> F_DESDE { get; }
            System.Nullable<System.DateTime> F_HASTA { get; }
            System.Nullable<decimal> DESDE { get; }
            System.Nullable<decimal> PRECIO { get; }
            System.Nullable<decimal> PR_MIN_TEORICO { get; }
            System.String MONEDAS_COD { get; }
        }
        //Function DAME_VIGENCIAS_FILTRO_MOSTRAR
        [Nombre("BRARETEC_NE029_PKG.DAME_VIGENCIAS_FILTRO_MOSTRAR")]
        public delegate System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_VIGENCIAS_FILTRO_MOSTRAR> __DAME_VIGENCIAS_FILTRO_MOSTRAR(System.Data.IDbTransaction p_transaccion, [VARCHAR2(4)] string p_empgrupo_cod, [VARCHAR2(1)] string p_tip_vc, [VARCHAR2(4)] string p_ggobstip_cod, [VARCHAR2(4)] string p_idiomas_cod, [VARCHAR2(4000)] string p_criterio, [NUMBER(8)] System.Nullable<int> p_ggclipr_cod, [NUMBER(8)] System.Nullable<int> p_gvagente_cod, [VARCHAR2(20)] string p_gaart_cod, [VARCHAR2(40)] string p_gaart_descrip, [VARCHAR2(20)] string p_srefer, [VARCHAR2(2000)] string p_sdescrip, [VARCHAR2(4000)] string p_mostrar, [DATE] System.Nullable<System.DateTime> p_f_ini, [DATE] System.Nullable<System.DateTime> p_f_fin, [VARCHAR2(4000)] string p_filtro_agentes)
        ;
        /// <summary>
        /// Same as DAME_VIGENCIAS_FILTRO except for one extra VARCHAR2(4000) argument, p_mostrar,
        /// placed between p_sdescrip and p_f_ini. Callers moving from the other method must insert
        /// it there.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_VIGENCIAS_FILTRO_MOSTRAR> DAME_VIGENCIAS_FILTRO_MOSTRAR(System.Data.IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, string p_ggobstip_cod, string p_idiomas_cod, string p_criterio, System.Nullable<int> p_ggclipr_cod, System.Nullable<int> p_gvagente_cod, string p_gaart_cod, string p_gaart_descrip, string p_srefer, string p_sdescrip, string p_mostrar, System.Nullable<System.DateTime> p_f_ini, System.Nullable<System.DateTime> p_f_fin, string p_filtro_agentes)
        {
            System.Data.IDbConnection __conexion;
            __conexion = p_transaccion.Connection;

            __DAME_VIGENCIAS_FILTRO_MOSTRAR __llamada;
            try
            {
                __llamada = Funcion.Crear<BRARETEC.B2B.Models.Braretec_ne029_pkg.__DAME_VIGENCIAS_FILTRO_MOSTRAR>(__conexion, null);
            }
            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_VIGENCIAS_FILTRO_MOSTRAR");

            }

            System.Collections.Generic.IEnumerable<BRARETEC.B2B.Models.Braretec_ne029_pkg.IDAME_VIGENCIAS_FILTRO_MOSTRAR> __retorno;
            try
            {
                // p_mostrar is forwarded thirteenth, directly after p_sdescrip, matching the
                // delegate.
                __retorno = __llamada(p_transaccion, p_empgrupo_cod, p_tip_vc, p_ggobstip_cod, p_idiomas_cod, p_criterio, p_ggclipr_cod, p_gvagente_cod, p_gaart_cod, p_gaart_descrip, p_srefer, p_sdescrip, p_mostrar, p_f_ini, p_f_fin, p_filtro_agentes);
            }

            catch (System.Exception e)
            {
                throw new SpyroException(e.Message, "BRARETEC_NE029_PKG.DAME_VIGENCIAS_FILTRO_MOSTRAR");
            }
            // The sequence is returned unchanged; errors raised while it is enumerated are not
            // wrapped by this method.
            return __retorno;
        }

        /// <summary>
        /// Declares the same twelve members as IDAME_VIGENCIAS_FILTRO, but it is a separate
        /// interface, so results of the two methods cannot be mixed in one typed collection without
        /// mapping.
        /// </summary>
        public interface IDAME_VIGENCIAS_FILTRO_MOSTRAR
        {
            System.Nullable<int> GGCLIPR_COD { get; }
            System.String NOMBRE { get; }
            System.String GAART_COD { get; }
            System.String DESCRIP { get; }
            System.String SREFER { get; }
            System.String SDESCRIP { get; }
            System.Nullable<System.DateTime> F_DESDE { get; }
            System.Nullable<System.DateTime> F_HASTA { get; }
            System.Nullable<decimal> DESDE { get; }
            System.Nullable<decimal> PRECIO { get; }
            System.Nullable<decimal> PR_MIN_TEORICO { get; }
            System.String MONEDAS_COD { get; }
        }

    }
}
