/*
 * Exposes seven calls, each as a public static method paired with a delegate type that carries a
 * Nombre attribute and a type attribute on every parameter. Each method works the same way: it
 * reads the connection from the supplied transaction, asks Funcion.Crear for an instance of its
 * delegate type, and invokes that delegate with the transaction first and its own arguments after
 * it, in declared order. A failure in either step is rethrown as SpyroException with the original
 * message and a fixed qualified name. The class has no fields, so no state is kept between calls.
 * The audit methods take one shared filter list, so a caller can pass the same values to count
 * rows, list them and get SQL text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;

namespace BRARETEC.B2B.Models
{
    /// <summary>
    /// Each region holds a wrapper method and the delegate it builds. The string passed to
    /// SpyroException in a wrapper matches the Nombre value on its delegate, so a renamed routine
    /// needs both changed together.
    /// </summary>
    public static class Braretec_b2b_rsoccontacla_pkg
    {
        #region ACTUALIZA_CLASI_F_VIGENCIA

        /// <summary>
        /// Ncessita dos parámetros: letras para residencias/domiciliación bancaria y letra para comercial. Ej "RG" para banco General y Residente, "C1" para banco 1 y Comercial.
        ///Si no existe la clasificación para ese contacto se creará con app_user_id = 'BRARETEC_MASIVO_CLASI_CONT'
        ///Si existiera ,se actualizará esa clasificación tanto si la tenía la letra RG como si la tenía C1 o letra de un banco cualquiera, esto es , toda clasificación banco estará inactiva, y solamente la activa, sea 
        ///Residencias o comercial y de cualquier banco, tiene fecha de vigencia la máxima posible
        ///Esto permitiría por ejemplo actualizar la fecha de vigencia a todas aquellas vacaciones, activas o inactivas que hayan sido dadas de alta en una clasificación de residente de cualquiera de los bancos. 
        ///La clasificación de vacaciones no tiene por qué tener por letra RG sino la que sean los Encargados de residencias de cualquiera de los bancos activas o no.
        /// </summary>
        /// <param name="p_transaccion"></param>
        /// <param name="p_rsocial_cod"></param>
        /// <param name="p_contactip_cod"></param>
        /// <param name="p_nombre"></param>
        /// <param name="p_tip_vc">Serán letras del tipo_vc válidos para residencia/domiciliación bancaria y para comercial. Ej "RC" para banco 1 o letra cualquiera de banco si tiene Residencia y letra C para comercial </param>
        /// <param name="p_ggclatip_cod">Cod del banco</param>
        public static void ACTUALIZA_CLASI_F_VIGENCIA
        (
            System.Data.IDbTransaction p_transaccion
            , string p_rsocial_cod
            , string p_contactip_cod
            , string p_nombre
            , string p_tip_vc
            , string p_ggclatip_cod
        )
        {
            // If p_transaccion is null, reading Connection throws NullReferenceException here,
            // outside both try blocks, so that error reaches the caller unwrapped. Taking the
            // connection from the transaction ties the delegate to the connection the transaction
            // runs on.
            IDbConnection _dbConnection = p_transaccion.Connection;
            // Declared before the try so that it is still in scope for the second try block.
            __ACTUALIZA_CLASI_F_VIGENCIA _delegate;
            try
            {
                // The generic argument alone picks the signature and the Nombre name that
                // Funcion.Crear receives. The second argument is always null in this class. Crear
                // runs again on every call because nothing is cached.
                _delegate = Funcion.Crear<__ACTUALIZA_CLASI_F_VIGENCIA>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                // Only the message text is passed on, with the qualified routine name as the
                // second argument. A failure to build the delegate and a failure to run it carry
                // the same name, so the two cases can only be told apart by the message.
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.ACTUALIZA_CLASI_F_VIGENCIA");
            }

            // This second try covers only the invocation, so errors raised while the routine runs
            // are wrapped the same way as errors raised while building the delegate.
            try
            {
                // Arguments are positional. Reordering parameters in the delegate without changing
                // this line would send values to the wrong slots, and two adjacent strings would
                // still compile. Nothing is returned, so success is shown only by the absence of
                // an exception.
                _delegate(p_transaccion, p_rsocial_cod, p_contactip_cod, p_nombre, p_tip_vc, p_ggclatip_cod);

            }
            catch (Exception _e)
            {
                // Same wrapping as the build step. The caller sees SpyroException and no other
                // exception type from this call, apart from the null-transaction case above.
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.ACTUALIZA_CLASI_F_VIGENCIA");
            }
        }

        /// <summary>
        /// The bracketed attributes record a type and size for each parameter, here lengths of 20,
        /// 15, 40, 1 and 10 characters. The wrapper passes strings through without checking them
        /// against these sizes.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.ACTUALIZA_CLASI_F_VIGENCIA")]
        public delegate void __ACTUALIZA_CLASI_F_VIGENCIA
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(20)]
            string p_rsocial_cod
            , [VARCHAR2(15)]
            string p_contactip_cod
            , [VARCHAR2(40)]
            string p_nombre
            , [VARCHAR2(1)]
            string p_tip_vc
            , [VARCHAR2(10)]
            string p_ggclatip_cod
        );
        #endregion

        #region AUDITORIA_CONTACTOS

        /// <summary>
        /// Takes the same twelve filters as CONTAR_AUDITORIA_CONTACTOS and
        /// OBTENER_CLASI_MAYOR_F_VIGENCIA, in the same order, and adds p_reg_ini, p_reg_fin and
        /// p_order_by after them. Any filter change should be made in all of these methods, and in
        /// SQL_AUDITORIA_CONTACTOS, to keep them consistent.
        /// </summary>
        public static IEnumerable<IAUDITORIA_CONTACTOS> AUDITORIA_CONTACTOS
        (
            System.Data.IDbTransaction p_transaccion
            , string p_empgrupo_cod
            , string p_emp_cod
            , string p_tip_vc
            , int? p_gvagente_cod
            , int? p_ggclipr_cod
            , string p_filtro_clientes
            , DateTime? p_f_vigencia_ini
            , DateTime? p_f_vigencia_fin
            , string p_concepto
            , decimal? p_fact_mayor_a
            , string p_idioma
            , string p_opcion
            , decimal? p_reg_ini
            , decimal? p_reg_fin
            , string p_order_by
        )
        {
            // A null transaction fails here with NullReferenceException, before any wrapping
            // applies.
            IDbConnection _dbConnection = p_transaccion.Connection;
            __AUDITORIA_CONTACTOS _delegate;
            try
            {
                // Builds a delegate whose return type is a sequence of IAUDITORIA_CONTACTOS rows.
                _delegate = Funcion.Crear<__AUDITORIA_CONTACTOS>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.AUDITORIA_CONTACTOS");
            }

            // Holds the sequence exactly as the delegate returns it. Nothing here copies, counts
            // or checks it for null.
            IEnumerable<IAUDITORIA_CONTACTOS> res;
            try
            {
                // The catch covers only the call itself. If the sequence does its work while being
                // enumerated, any exception raised then comes from the caller's loop and is not
                // turned into SpyroException.
                res = _delegate(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod, p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a, p_idioma, p_opcion, p_reg_ini, p_reg_fin, p_order_by);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.AUDITORIA_CONTACTOS");
            }
            // Returned as received, so a null from the delegate reaches the caller unchanged.
            return res;
        }

        /// <summary>
        /// The nullable int, decimal and DateTime parameters let callers pass null for any numeric
        /// or date filter. The string filters take null the same way, because strings are reference
        /// types.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.AUDITORIA_CONTACTOS")]
        public delegate System.Collections.Generic.IEnumerable<IAUDITORIA_CONTACTOS> __AUDITORIA_CONTACTOS
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(4)]
            string p_empgrupo_cod
            , [VARCHAR2(4)]
            string p_emp_cod
            , [VARCHAR2(1)]
            string p_tip_vc
            , [NUMBER(8)]
            int? p_gvagente_cod
            , [NUMBER(8)]
            int? p_ggclipr_cod
            , [VARCHAR2(4000)]
            string p_filtro_clientes
            , [DATE]
            DateTime? p_f_vigencia_ini
            , [DATE]
            DateTime? p_f_vigencia_fin
            , [VARCHAR2(10)]
            string p_concepto
            , [NUMBER(14, 2)]
            decimal? p_fact_mayor_a
            , [VARCHAR2(4000)]
            string p_idioma
            , [VARCHAR2(4000)]
            string p_opcion
            , [NUMBER]
            decimal? p_reg_ini
            , [NUMBER]
            decimal? p_reg_fin
            , [VARCHAR2(4000)]
            string p_order_by
        );

        /// <summary>
        /// Describes one returned row through read-only properties. Only COD, F_VIGENCIA and
        /// FACT_ANUAL are nullable value types; the rest are strings, so an absent value appears as
        /// null and not as a default number or date.
        /// </summary>
        public interface IAUDITORIA_CONTACTOS
        {
            /// <summary>
            /// Declared as int?, so a row can have no code at all.
            /// </summary>
            int? COD { get; }
            string NOMBRE { get; }
            string RSOCIAL_COD { get; }
            string CONTACTIP_COD { get; }
            string NOMBRE_CONT { get; }
            string E_MAIL { get; }
            string COMENTARIO { get; }
            string TELEFONOS { get; }
            string TELEFAX { get; }
            string TELEFMOVIL { get; }
            string CONCEPTO { get; }
            string CONCEPTO_DESCRIP { get; }
            string CONCEPTO_ACTIVADO { get; }
            DateTime? F_VIGENCIA { get; }
            /// <summary>
            /// decimal? keeps the fractional part; it is not rounded to an integer.
            /// </summary>
            decimal? FACT_ANUAL { get; }
            string BAJA_SN { get; }
            string ESTADO { get; }

        }

        #endregion

        #region CONTAR_AUDITORIA_CONTACTOS

        /// <summary>
        /// Takes exactly the AUDITORIA_CONTACTOS filters without the record range and the ordering,
        /// so counting ignores both and returns a single nullable decimal.
        /// </summary>
        public static decimal? CONTAR_AUDITORIA_CONTACTOS
        (
            System.Data.IDbTransaction p_transaccion
            , string p_empgrupo_cod
            , string p_emp_cod
            , string p_tip_vc
            , int? p_gvagente_cod
            , int? p_ggclipr_cod
            , string p_filtro_clientes
            , DateTime? p_f_vigencia_ini
            , DateTime? p_f_vigencia_fin
            , string p_concepto
            , decimal? p_fact_mayor_a
            , string p_idioma
            , string p_opcion
        )
        {
            IDbConnection _dbConnection = p_transaccion.Connection;
            __CONTAR_AUDITORIA_CONTACTOS _delegate;
            try
            {
                // The delegate type is different from the one AUDITORIA_CONTACTOS uses, so a
                // separate Crear call is needed even when the same filters are passed.
                _delegate = Funcion.Crear<__CONTAR_AUDITORIA_CONTACTOS>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.CONTAR_AUDITORIA_CONTACTOS");
            }

            decimal? res;
            try
            {
                // The argument order matches the first thirteen arguments of the
                // AUDITORIA_CONTACTOS call, which keeps the two calls easy to compare.
                res = _delegate(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod, p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a, p_idioma, p_opcion);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.CONTAR_AUDITORIA_CONTACTOS");
            }
            // A null count is passed through and is not replaced with zero.
            return res;
        }

        /// <summary>
        /// The NUMBER return attribute has no precision, which matches the decimal? return type
        /// rather than int?.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.CONTAR_AUDITORIA_CONTACTOS")]
        [return: NUMBER]
        public delegate decimal? __CONTAR_AUDITORIA_CONTACTOS
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(4)]
            string p_empgrupo_cod
            , [VARCHAR2(4)]
            string p_emp_cod
            , [VARCHAR2(1)]
            string p_tip_vc
            , [NUMBER(8)]
            int? p_gvagente_cod
            , [NUMBER(8)]
            int? p_ggclipr_cod
            , [VARCHAR2(4000)]
            string p_filtro_clientes
            , [DATE]
            DateTime? p_f_vigencia_ini
            , [DATE]
            DateTime? p_f_vigencia_fin
            , [VARCHAR2(10)]
            string p_concepto
            , [NUMBER(14, 2)]
            decimal? p_fact_mayor_a
            , [VARCHAR2(4000)]
            string p_idioma
            , [VARCHAR2(4000)]
            string p_opcion
        );
        #endregion

        #region DAR_DE_ALTA_BAJA_CONTACTO

        /// <summary>
        /// Da de alta o baja un contacto
        /// </summary>
        /// <param name="p_transaccion"></param>
        /// <param name="p_rsocial_cod"></param>
        /// <param name="p_contactip_cod"></param>
        /// <param name="p_nombre"></param>
        /// <param name="p_baja_sn">S o N</param>
        public static void DAR_DE_ALTA_BAJA_CONTACTO
        (
            System.Data.IDbTransaction p_transaccion
            , string p_rsocial_cod
            , string p_contactip_cod
            , string p_nombre
            , string p_baja_sn
        )
        {
            // Same null-transaction behaviour as the other wrappers; the exception is not wrapped.
            IDbConnection _dbConnection = p_transaccion.Connection;
            __DAR_DE_ALTA_BAJA_CONTACTO _delegate;
            try
            {
                _delegate = Funcion.Crear<__DAR_DE_ALTA_BAJA_CONTACTO>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.DAR_DE_ALTA_BAJA_CONTACTO");
            }

            try
            {
                // p_baja_sn is forwarded without validation. Any other value than the ones the
                // summary names, or a longer string, reaches the delegate as given.
                _delegate(p_transaccion, p_rsocial_cod, p_contactip_cod, p_nombre, p_baja_sn);

            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.DAR_DE_ALTA_BAJA_CONTACTO");
            }
        }

        /// <summary>
        /// The flag is declared with length 1 and the other three keys have the same sizes as in
        /// ACTUALIZA_CLASI_F_VIGENCIA, so one set of key values can be passed to both.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.DAR_DE_ALTA_BAJA_CONTACTO")]
        public delegate void __DAR_DE_ALTA_BAJA_CONTACTO
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(20)]
            string p_rsocial_cod
            , [VARCHAR2(15)]
            string p_contactip_cod
            , [VARCHAR2(40)]
            string p_nombre
            , [VARCHAR2(1)]
            string p_baja_sn
        );
        #endregion

        #region OBTENER_CLASI_MAYOR_F_VIGENCIA

        /// <summary>
        /// Dado un contacto, tip_vc, y unos parámetros de filtro, teniendo en cuenta si ya ha regularizado , esto es ,si ha sido clasificado mediante el botón Clasificar B2B ( en ese caso no tendría letra en tip_vc)     
        ///, devuelve la máxima fecha de vigencia que tiene en sus clasificaciones      
        ///Ej Clasificación Comercial 2019 y comercial 2020 , devolverá la clasificación de 2020
        ///Ej Banco 1 2020, Banco 1 2019
        ///Para regularizado se devolverá la clasificación máxima, tanto de comercial como de Residente /domiciliación bancaria
        ///Para sin regulariazar no.
        ///Ej comercial 2020 y Banco 1 2019, devolvería clasificación de 2020
        ///Comercial vacio y Banco 1 2019 devuelve clasificación de 2019 (la que no es vacia)
        ///Comercial vacio Banco 1 vacio no devuelve nada
        ///Comercial X y Banco 1 2020, no devuelve nada
        /// </summary>
        /// <param name="p_transaccion"></param>
        /// <param name="p_empgrupo_cod"></param>
        /// <param name="p_emp_cod"></param>
        /// <param name="p_tip_vc"></param>
        /// <param name="p_gvagente_cod"></param>
        /// <param name="p_ggclipr_cod"></param>
        /// <param name="p_filtro_clientes"></param>
        /// <param name="p_f_vigencia_ini"></param>
        /// <param name="p_f_vigencia_fin"></param>
        /// <param name="p_concepto"></param>
        /// <param name="p_fact_mayor_a"></param>
        /// <param name="p_idioma"></param>
        /// <param name="p_opcion"></param>
        /// <returns></returns>
        public static DateTime? OBTENER_CLASI_MAYOR_F_VIGENCIA
        (
            System.Data.IDbTransaction p_transaccion
            , string p_empgrupo_cod
            , string p_emp_cod
            , string p_tip_vc
            , int? p_gvagente_cod
            , int? p_ggclipr_cod
            , string p_filtro_clientes
            , DateTime? p_f_vigencia_ini
            , DateTime? p_f_vigencia_fin
            , string p_concepto
            , decimal? p_fact_mayor_a
            , string p_idioma
            , string p_opcion
        )
        {
            // Same filter list as CONTAR_AUDITORIA_CONTACTOS, but the result is a single nullable
            // date instead of a count.
            IDbConnection _dbConnection = p_transaccion.Connection;
            __OBTENER_CLASI_MAYOR_F_VIGENCIA _delegate;
            try
            {
                _delegate = Funcion.Crear<__OBTENER_CLASI_MAYOR_F_VIGENCIA>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.OBTENER_CLASI_MAYOR_F_VIGENCIA");
            }

            DateTime? res;
            try
            {
                // A null result is a normal outcome that the summary describes, not an error.
                // Callers must test HasValue before reading Value.
                res = _delegate(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod, p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a, p_idioma, p_opcion);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.OBTENER_CLASI_MAYOR_F_VIGENCIA");
            }
            return res;
        }

        /// <summary>
        /// The DATE return attribute goes with DateTime?, so a missing date arrives as null rather
        /// than as DateTime.MinValue.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.OBTENER_CLASI_MAYOR_F_VIGENCIA")]
        [return: DATE]
        public delegate DateTime? __OBTENER_CLASI_MAYOR_F_VIGENCIA
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(4)]
            string p_empgrupo_cod
            , [VARCHAR2(4)]
            string p_emp_cod
            , [VARCHAR2(1)]
            string p_tip_vc
            , [NUMBER(8)]
            int? p_gvagente_cod
            , [NUMBER(8)]
            int? p_ggclipr_cod
            , [VARCHAR2(4000)]
            string p_filtro_clientes
            , [DATE]
            DateTime? p_f_vigencia_ini
            , [DATE]
            DateTime? p_f_vigencia_fin
            , [VARCHAR2(10)]
            string p_concepto
            , [NUMBER(14, 2)]
            decimal? p_fact_mayor_a
            , [VARCHAR2(4000)]
            string p_idioma
            , [VARCHAR2(4000)]
            string p_opcion
        );
        #endregion

        #region OBTENER_TIPOS_CONTACTO

        /// <summary>
        /// The only wrapper whose sole input is a language code. It returns code and description
        /// pairs shaped by IOBTENER_TIPOS_CONTACTO.
        /// </summary>
        public static IEnumerable<IOBTENER_TIPOS_CONTACTO> OBTENER_TIPOS_CONTACTO
        (
            System.Data.IDbTransaction p_transaccion
            , string p_idioma
        )
        {
            IDbConnection _dbConnection = p_transaccion.Connection;
            __OBTENER_TIPOS_CONTACTO _delegate;
            try
            {
                _delegate = Funcion.Crear<__OBTENER_TIPOS_CONTACTO>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.OBTENER_TIPOS_CONTACTO");
            }

            IEnumerable<IOBTENER_TIPOS_CONTACTO> res;
            try
            {
                // As with the audit list, the catch covers only this call and not the caller's
                // later enumeration of res.
                res = _delegate(p_transaccion, p_idioma);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.OBTENER_TIPOS_CONTACTO");
            }
            return res;
        }

        /// <summary>
        /// p_idioma is declared at 4000 characters, the same as in the audit filters.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.OBTENER_TIPOS_CONTACTO")]
        public delegate System.Collections.Generic.IEnumerable<IOBTENER_TIPOS_CONTACTO> __OBTENER_TIPOS_CONTACTO
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(4000)]
            string p_idioma
        );

        /// <summary>
        /// Both members are strings, so a code with leading zeros is kept as text.
        /// </summary>
        public interface IOBTENER_TIPOS_CONTACTO
        {
            string COD { get; }
            string DESCRIP { get; }

        }

        #endregion

        #region SQL_AUDITORIA_CONTACTOS

        /// <summary>
        /// Returns text instead of rows. It takes the audit filters and p_order_by but not
        /// p_reg_ini or p_reg_fin, so the text it returns covers no record range.
        /// </summary>
        public static string SQL_AUDITORIA_CONTACTOS
        (
            System.Data.IDbTransaction p_transaccion
            , string p_empgrupo_cod
            , string p_emp_cod
            , string p_tip_vc
            , int? p_gvagente_cod
            , int? p_ggclipr_cod
            , string p_filtro_clientes
            , DateTime? p_f_vigencia_ini
            , DateTime? p_f_vigencia_fin
            , string p_concepto
            , decimal? p_fact_mayor_a
            , string p_idioma
            , string p_opcion
            , string p_order_by
        )
        {
            IDbConnection _dbConnection = p_transaccion.Connection;
            __SQL_AUDITORIA_CONTACTOS _delegate;
            try
            {
                _delegate = Funcion.Crear<__SQL_AUDITORIA_CONTACTOS>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.SQL_AUDITORIA_CONTACTOS");
            }

            string res;
            try
            {
                // The argument order matches AUDITORIA_CONTACTOS except that p_order_by follows
                // p_opcion directly, because the two range arguments are absent.
                res = _delegate(p_transaccion, p_empgrupo_cod, p_emp_cod, p_tip_vc, p_gvagente_cod, p_ggclipr_cod, p_filtro_clientes, p_f_vigencia_ini, p_f_vigencia_fin, p_concepto, p_fact_mayor_a, p_idioma, p_opcion, p_order_by);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.SQL_AUDITORIA_CONTACTOS");
            }
            return res;
        }

        /// <summary>
        /// The return attribute caps the declared result at 4000 characters.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.SQL_AUDITORIA_CONTACTOS")]
        [return: VARCHAR2(4000)]
        public delegate string __SQL_AUDITORIA_CONTACTOS
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(4)]
            string p_empgrupo_cod
            , [VARCHAR2(4)]
            string p_emp_cod
            , [VARCHAR2(1)]
            string p_tip_vc
            , [NUMBER(8)]
            int? p_gvagente_cod
            , [NUMBER(8)]
            int? p_ggclipr_cod
            , [VARCHAR2(4000)]
            string p_filtro_clientes
            , [DATE]
            DateTime? p_f_vigencia_ini
            , [DATE]
            DateTime? p_f_vigencia_fin
            , [VARCHAR2(10)]
            string p_concepto
            , [NUMBER(14, 2)]
            decimal? p_fact_mayor_a
            , [VARCHAR2(4000)]
            string p_idioma
            , [VARCHAR2(4000)]
            string p_opcion
            , [VARCHAR2(4000)]
            string p_order_by
        );
        #endregion

        #region TIENE_RSOCCONTACLA_SN

        /// <summary>
        /// Comprobación de existencia de un cliente,contacto y clasificación
        /// </summary>
        /// <param name="p_transaccion"></param>
        /// <param name="p_rsocial_cod"></param>
        /// <param name="p_contactip_cod"></param>
        /// <param name="p_nombre"></param>
        /// <param name="p_ggclatip_cod"></param>
        /// <returns>String S o N</returns>
        public static string TIENE_RSOCCONTACLA_SN
        (
            System.Data.IDbTransaction p_transaccion
            , string p_rsocial_cod
            , string p_contactip_cod
            , string p_nombre
            , string p_ggclatip_cod
        )
        {
            // The result is a string. The summary gives it as S or N, and nothing here converts it
            // to a bool.
            IDbConnection _dbConnection = p_transaccion.Connection;
            __TIENE_RSOCCONTACLA_SN _delegate;
            try
            {
                _delegate = Funcion.Crear<__TIENE_RSOCCONTACLA_SN>(_dbConnection, null);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.TIENE_RSOCCONTACLA_SN");
            }

            try
            {
                // Returning inside the try has the same effect as storing the value in a local
                // first: the catch still wraps any failure in the call.
                return _delegate(p_transaccion, p_rsocial_cod, p_contactip_cod, p_nombre, p_ggclatip_cod);
            }
            catch (Exception _e)
            {
                throw new SpyroException(_e.Message, "BRARETEC_B2B_RSOCCONTACLA_PKG.TIENE_RSOCCONTACLA_SN");
            }
        }

        /// <summary>
        /// Takes the same three contact keys as DAR_DE_ALTA_BAJA_CONTACTO, plus p_ggclatip_cod at
        /// length 10.
        /// </summary>
        [Nombre("BRARETEC_B2B_RSOCCONTACLA_PKG.TIENE_RSOCCONTACLA_SN")]
        [return: VARCHAR2(4000)]
        public delegate string __TIENE_RSOCCONTACLA_SN
        (
            System.Data.IDbTransaction p_transaccion
            , [VARCHAR2(20)]
            string p_rsocial_cod
            , [VARCHAR2(15)]
            string p_contactip_cod
            , [VARCHAR2(40)]
            string p_nombre
            , [VARCHAR2(10)]
            string p_ggclatip_cod
        );
        #endregion
    }
}
