using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;


namespace BRARETEC.B2B.Models
{
    #region package: BRARETEC_B2B_ALB_PKG

    /// <summary>
    /// Paquete de gestión de albaranes. 
    /// </summary>
    public static class Braretec_b2b_alb_pkg
    {
        /// <summary>
        /// Each routine here comes as a pair. A delegate carries the database routine name in its
        /// Nombre attribute and the database type and size in its parameter attributes. A wrapper
        /// gets that delegate from Funcion.Crear and calls it. Arguments pass by position, so the
        /// delegate and the wrapper must keep the same parameter order.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_ALBARAN_PADRE")]
        public delegate void __DAME_ALBARAN_PADRE(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran, 
         [NUMBER(8)] Nullable<Int32> p_ggclipr_cod, 
         [DATE] Nullable<DateTime> p_f_albaran,
         [NUMBER(8)] out Nullable<Int32> p_n_albarangrup, 
         [VARCHAR2(8)] out string p_ggalbtipgrup);
    

    
    /// <summary>
    /// Dame el albaran grup y el tipo.
    /// </summary>
    /// <param name="p_empgrupo_cod">Codigo empresa grupo</param>
    /// <param name="p_emp_cod">Codigo empresa </param>
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param>
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param>
    /// <param name="p_n_albaran">Número de albarán</param>
    /// <param name="p_ggclipr_cod">Codigo de proveedor será el padre.</param> 
    /// <param name="p_n_albarangrup">Retorno del albarán grupo</param>
    /// <param name="p_ggalbtipgrup">Retorno del tipo del albaran grupo</param>
    public static void DAME_ALBARAN_PADRE(
        IDbTransaction p_transaccion,   
        string p_empgrupo_cod,   
        string p_emp_cod,   
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran,   
        Nullable<Int32> p_ggclipr_cod,   
        Nullable<DateTime> p_f_albaran, 
        out Nullable<Int32> p_n_albarangrup, 
        out string p_ggalbtipgrup)
        	{
            // The connection is read before the try. A null transaction therefore raises
            // NullReferenceException directly, not SpyroException.
            var conexion = p_transaccion.Connection;
            // One try covers both creating and invoking the delegate, so either failure surfaces
            // under the same routine name.
            try
            {
                __DAME_ALBARAN_PADRE func = Funcion.Crear<__DAME_ALBARAN_PADRE>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_ALBARAN_PADRE
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod,
                     p_n_albaran, 
                     p_ggclipr_cod,
                     p_f_albaran,
                     out p_n_albarangrup, 
                     out p_ggalbtipgrup);
            }
            catch (Exception ex)
            {
                // Only the message reaches SpyroException, tagged with the routine name. The type,
                // inner exception and stack trace of the original are dropped here. The tag
                // repeats the Nombre attribute value.
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_ALBARAN_PADRE");
            }
        }

        /// <summary>
        /// This is the only routine here keyed by postal, province and country codes rather than by
        /// albarán. p_cnum takes up to 10 characters.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_CNUM")]
        public delegate void __DAME_CNUM(
        IDbTransaction p_transaccion, 
         [VARCHAR2(10)] string p_cod_postal, 
         [VARCHAR2(4)] string p_cod_provi, 
         [VARCHAR2(4)] string p_cod_pais,
         [VARCHAR2(10)] out string p_cnum);
    

    /// <summary>
    /// Dame el código CNUM en base al codigo postal, el código de provincia y el código de país 
    /// </summary>
    /// <param name="p_cod_postal">Código postal</param> 
    /// <param name="p_cod_provi">Código de provincia</param> 
    /// <param name="p_cod_pais">Código de país</param> 
    /// <param name="p_cnum">CNUM retornado</param> 
    public static void DAME_CNUM(
        IDbTransaction p_transaccion, 
        string p_cod_postal, 
        string p_cod_provi, 
        string p_cod_pais, 
        out string p_cnum)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_CNUM func = Funcion.Crear<__DAME_CNUM>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_CNUM
                func(p_transaccion, 
                     p_cod_postal, 
                     p_cod_provi,
                     p_cod_pais, 
                     out p_cnum);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_CNUM");
            }
        }

        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_CODPOSTAL")]
        public delegate void __DAME_CODPOSTAL(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran,
         [VARCHAR2(10)] out string p_codpostal);
    

    /// <summary>
    /// Si estamos en entorno n albaranes y 1 expedición, este procedimiento se encarga de obtener el código postal de los albaranes de dicha expedición
    /// Se utiliza para la generación de los códigos numéricos de los albaranes.
    /// </summary>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param> 
    /// <param name="p_emp_cod">Código empresa</param> 
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param> 
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param> 
    /// <param name="p_n_albaran">Número de albarán</param> 
    /// <param name="p_codpostal">Código postal retornado</param> 
    public static void DAME_CODPOSTAL(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        out string p_codpostal)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_CODPOSTAL func = Funcion.Crear<__DAME_CODPOSTAL>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_CODPOSTAL
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran, 
                     out p_codpostal);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_CODPOSTAL");
            }
        }

        /// <summary>
        /// The out values come back in the declared order. p_n_exped is NUMBER(12) and so maps to
        /// Int64, because 12 digits can exceed Int32.MaxValue (2,147,483,647, ten digits).
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_GGALBCAB")]
        public delegate void __DAME_GGALBCAB(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran, 
         [VARCHAR2(8)] out string p_tip_cod, 
         [NUMBER(8)] out Nullable<Int32> p_nalbaran, 
         [VARCHAR2(4)] out string p_envio_cod, 
         [DATE] out Nullable<DateTime> p_falbaran, 
         [NUMBER(12)] out Nullable<Int64> p_n_exped);
    

    
    /// <summary>
    /// Dame datos de la tabla de albaranes
    /// </summary>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param>
    /// <param name="p_emp_cod">Código empresa</param>
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param>
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param>
    /// <param name="p_n_albaran">Número de albarán</param>
    /// <param name="p_tip_cod">Retorno de la serie del albarán</param>
    /// <param name="p_nalbaran">Retorno del P_N_ALBARAN</param>
    /// <param name="p_envio_cod">Retorno del código de envío</param>
    /// <param name="p_falbaran">Retorno de la F_ALBARAN</param>
    /// <param name="p_n_exped">Retorno del N_EXPED</param>
    public static void DAME_GGALBCAB(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        out string p_tip_cod, 
        out Nullable<Int32> p_nalbaran, 
        out string p_envio_cod, 
        out Nullable<DateTime> p_falbaran, 
        out Nullable<Int64> p_n_exped)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_GGALBCAB func = Funcion.Crear<__DAME_GGALBCAB>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_GGALBCAB
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran,
                     out p_tip_cod,
                     out p_nalbaran,
                     out p_envio_cod,
                     out p_falbaran,
                     out p_n_exped);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_GGALBCAB");
            }
        }

        /// <summary>
        /// p_cod_descr takes up to 20 characters and the returned p_path_fic up to 400.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_GGALBCGRAF")]
        public delegate void __DAME_GGALBCGRAF(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran, 
         [VARCHAR2(20)] string p_cod_descr,
         [VARCHAR2(400)] out string p_path_fic);
    

    
    /// <summary>
    /// Dame el fichero escaneado
    /// </summary>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param> 
    /// <param name="p_emp_cod">Código empresa</param> 
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param> 
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param> 
    /// <param name="p_n_albaran">Número de albarán</param> 
    /// <param name="p_cod_descr">Código descriptivo del fichero</param> 
    /// <param name="p_path_fic">Path del fichero escaneado</param> 
    public static void DAME_GGALBCGRAF(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        string p_cod_descr, 
        out string p_path_fic)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_GGALBCGRAF func = Funcion.Crear<__DAME_GGALBCGRAF>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_GGALBCGRAF
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran,
                     p_cod_descr,
                     out p_path_fic);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_GGALBCGRAF");
            }
        }

        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_GGALBCLASI")]
        public delegate void __DAME_GGALBCLASI(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran, 
         [VARCHAR2(10)] string p_ggclatip_cod,
         [VARCHAR2(40)] out string p_valor);
    

    
    /// <summary>
    /// Dame el valor clasificador.
    /// </summary>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param>
    /// <param name="p_emp_cod">Código empresa</param>
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param>
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param>
    /// <param name="p_n_albaran">Número de albarán</param>
    /// <param name="p_ggclatip_cod">Tipo del clasificador.</param>
    /// <param name="p_valor">Retorno del valor del clasificador para el tipo pasado como parámetro</param>
    public static void DAME_GGALBCLASI(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        string p_ggclatip_cod, 
        out string p_valor)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_GGALBCLASI func = Funcion.Crear<__DAME_GGALBCLASI>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_GGALBCLASI
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran,
                     p_ggclatip_cod,
                     out p_valor);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_GGALBCLASI");
            }
        }

        /// <summary>
        /// Both outputs are NUMBER(12) and therefore Int64. DAME_NEXPED, by contrast, returns an
        /// Int32, so converting a value from here to that type overflows above 2,147,483,647.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_GGEXPCAB")]
        public delegate void __DAME_GGEXPCAB(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran, 
         [NUMBER(12)] out Nullable<Int64> p_n_s_exped, 
         [NUMBER(12)] out Nullable<Int64> p_x_n_s_exped_int);
    

    /// <summary>
    /// Dame los datos de la tabla de expediciones
    /// </summary>
    /// <param name="p_transaccion">Transacción en ejecución activa</param>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param>
    /// <param name="p_emp_cod">Código empresa</param>
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param>
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param>
    /// <param name="p_n_albaran">Número de albarán</param>
    /// <param name="p_n_s_exped">Retorno de n_s_exped</param>
    /// <param name="p_x_n_s_exped_int">Retorno de la expedición interna</param>
    public static void DAME_GGEXPCAB(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        out Nullable<Int64> p_n_s_exped, 
        out Nullable<Int64> p_x_n_s_exped_int)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_GGEXPCAB func = Funcion.Crear<__DAME_GGEXPCAB>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_GGEXPCAB
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran, 
                     out p_n_s_exped,
                     out p_x_n_s_exped_int);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_GGEXPCAB");
            }
        }

        /// <summary>
        /// Here p_n_exped is NUMBER(8), so Int32 suffices: the largest value, 99,999,999, is far
        /// below Int32.MaxValue.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_NEXPED")]
        public delegate void __DAME_NEXPED(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran,
         [NUMBER(8)] out Nullable<Int32> p_n_exped);
    

    
    /// <summary>
    /// Si estamos en la estructura de n albaranes y 1 expedición, todos los albaranes de la expedición tendrán el mismo número de expedcición, este procedimiento se encarga de obtener dicho número de expedición.
    /// </summary>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param>
    /// <param name="p_emp_cod">Código empresa</param>
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param>
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param>
    /// <param name="p_n_albaran">Número de albarán</param>
    /// <param name="p_n_exped">Retorno del código de expedición</param>
    public static void DAME_NEXPED(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        out Nullable<Int32> p_n_exped)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_NEXPED func = Funcion.Crear<__DAME_NEXPED>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_NEXPED
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran, 
                     out p_n_exped);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_NEXPED");
            }
        }

        [Nombre("BRARETEC_B2B_ALB_PKG.DAME_PAIS_PROVI_POSTAL")]
        public delegate void __DAME_PAIS_PROVI_POSTAL(
        IDbTransaction p_transaccion, 
         [VARCHAR2(4)] string p_empgrupo_cod, 
         [VARCHAR2(4)] string p_emp_cod, 
         [VARCHAR2(1)] string p_tip_vc, 
         [VARCHAR2(8)] string p_ggalbtip_cod, 
         [NUMBER(8)] Nullable<Int32> p_n_albaran, 
         [VARCHAR2(4)] out string p_pais, 
         [VARCHAR2(4)] out string p_provi_cod,
         [VARCHAR2(10)] out string p_codpostal);
    

    
    /// <summary>
    /// Si estamos en modo n albaranes 1 expedición, el paquete obtendrá el país, provincia y código postal de los albaranes de ésta expedición. 
    /// </summary>
    /// <param name="p_empgrupo_cod">Código empresa grupo</param> 
    /// <param name="p_emp_cod">Código empresa</param> 
    /// <param name="p_tip_vc">C(ompra) y V(enta)</param> 
    /// <param name="p_ggalbtip_cod">Tipo de albarán</param> 
    /// <param name="p_n_albaran">Número de albarán</param> 
    /// <param name="p_pais">Código del país</param> 
    /// <param name="p_provi_cod">Código de la provincia</param> 
    /// <param name="p_codpostal">Código postal</param> 
    public static void DAME_PAIS_PROVI_POSTAL(
        IDbTransaction p_transaccion, 
        string p_empgrupo_cod, 
        string p_emp_cod, 
        string p_tip_vc, 
        string p_ggalbtip_cod, 
        Nullable<Int32> p_n_albaran, 
        out string p_pais, 
        out string p_provi_cod, 
        out string p_codpostal)
        	{
            var conexion = p_transaccion.Connection;
            try
            {
                __DAME_PAIS_PROVI_POSTAL func = Funcion.Crear<__DAME_PAIS_PROVI_POSTAL>(conexion); // BRARETEC_B2B_ALB_PKG.DAME_PAIS_PROVI_POSTAL
                func(p_transaccion, 
                     p_empgrupo_cod, 
                     p_emp_cod,
                     p_tip_vc,
                     p_ggalbtip_cod, 
                     p_n_albaran,
                     out p_pais,
                     out p_provi_cod,
                     out p_codpostal);
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.DAME_PAIS_PROVI_POSTAL");
            }
        }


        #region LISTA_CLASI_ARTICULO

        /// <summary>
        /// Fila del listado generado por Braretec_b2b_alb_pkg.LISTA_CLASI_ARTICULO
        /// </summary>
        public interface ILISTA_CLASI_ARTICULO
        {
           String VALOR { get; }
        }

        /// <summary>
        /// p_lisparam is an unconstrained NUMBER and so maps to decimal, not an integer type.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.LISTA_CLASI_ARTICULO")]
        public delegate IEnumerable<ILISTA_CLASI_ARTICULO> __LISTA_CLASI_ARTICULO(
IDbTransaction p_transaccion,

[NUMBER] decimal p_lisparam);

        /// <param name="p_lisparam">
        /// Parámetro de tipo NUMBER de identificación de la lista
        /// </param>		
        /// <returns>Devuelve un generador de filas con la lista solicitada</returns>
        public static IEnumerable<ILISTA_CLASI_ARTICULO> LISTA_CLASI_ARTICULO(
       IDbTransaction p_transaccion,
       
                       decimal p_lisparam)
        {
            var conexion = p_transaccion.Connection;
            // tabla is declared outside both tries so the second one can use it. The first catch
            // always throws, so tabla is definitely assigned when the second try runs.
            __LISTA_CLASI_ARTICULO tabla;



            // Creating and invoking the delegate are wrapped separately, though both report the
            // same routine name.
            try
            {
                tabla = Funcion.Crear<__LISTA_CLASI_ARTICULO>(conexion); // BRARETEC_B2B_ALB_PKG.LISTA_CLASI_ARTICULO
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.LISTA_CLASI_ARTICULO");
            }


            try
            {
                // This try covers only the call that returns the sequence. An exception raised
                // later, while the caller enumerates the rows, happens outside it and is not
                // turned into SpyroException.
                return tabla(
p_transaccion,

                    p_lisparam); // Get Enumerator
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.LISTA_CLASI_ARTICULO");
            }
        }
        #endregion
        #region LISTA_GGALBCGRAF_PADRE

        /// <summary>
        /// Fila del listado generado por Braretec_b2b_alb_pkg.LISTA_GGALBCGRAF_PADRE
        /// </summary>
        public interface ILISTA_GGALBCGRAF_PADRE
        {
           /// <summary>
           /// Each row carries a file path together with an albarán type and number.
           /// </summary>
           String PATH_FIC { get; }   String GGALBTIP_COD { get; } Nullable<Int32> N_ALBARAN { get; }
        }

        /// <summary>
        /// Same two-stage pattern as LISTA_CLASI_ARTICULO; only the row type differs.
        /// </summary>
        [Nombre("BRARETEC_B2B_ALB_PKG.LISTA_GGALBCGRAF_PADRE")]
        public delegate IEnumerable<ILISTA_GGALBCGRAF_PADRE> __LISTA_GGALBCGRAF_PADRE(
IDbTransaction p_transaccion,

[NUMBER] decimal p_lisparam);

        /// <param name="p_lisparam">
        /// Parámetro de tipo NUMBER de identificación de la lista
        /// </param>		
        /// <returns>Devuelve un generador de filas con la lista solicitada</returns>
        public static IEnumerable<ILISTA_GGALBCGRAF_PADRE> LISTA_GGALBCGRAF_PADRE(
       IDbTransaction p_transaccion,
       
                       decimal p_lisparam)
        {
            var conexion = p_transaccion.Connection;
            __LISTA_GGALBCGRAF_PADRE tabla;



            try
            {
                tabla = Funcion.Crear<__LISTA_GGALBCGRAF_PADRE>(conexion); // BRARETEC_B2B_ALB_PKG.LISTA_GGALBCGRAF_PADRE
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.LISTA_GGALBCGRAF_PADRE");
            }


            try
            {
                // As above, failures during enumeration of the returned rows escape this try and
                // are not wrapped.
                return tabla(
p_transaccion,

                    p_lisparam); // Get Enumerator
            }
            catch (Exception ex)
            {
                throw new SpyroException(ex.Message, "BRARETEC_B2B_ALB_PKG.LISTA_GGALBCGRAF_PADRE");
            }
        }
        #endregion
    }
    #endregion
}
