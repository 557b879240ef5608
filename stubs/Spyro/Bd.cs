// Stand-in for the maker's Spyro.Bd: parameter lists and the wrappers of the ERP's Oracle packages.
// Each member calls the Oracle procedure of its name with a plain IDbCommand on the caller's transaction.
using System;
using System.Data;

namespace Spyro.Bd
{
    public interface IParam
    {
        string Nombre { get; }
        object Valor { get; }
    }

    public class ParamCar : IParam
    {
        public string Nombre { get; private set; }
        public object Valor { get; private set; }

        public ParamCar(string p_nombre, string p_valor)
        {
            Nombre = p_nombre;
            Valor = p_valor;
        }
    }

    public class ParamNum : IParam
    {
        public string Nombre { get; private set; }
        public object Valor { get; private set; }

        public ParamNum(string p_nombre, decimal? p_valor)
        {
            Nombre = p_nombre;
            Valor = p_valor;
        }
    }

    /// <summary>A stored-procedure call on the caller's transaction.</summary>
    internal sealed class Llamada : IDisposable
    {
        private readonly IDbCommand comando;

        public Llamada(IDbTransaction p_transaccion, string p_procedimiento)
        {
            comando = p_transaccion.Connection.CreateCommand();
            comando.Transaction = p_transaccion;
            comando.CommandType = CommandType.StoredProcedure;
            comando.CommandText = p_procedimiento;
        }

        /// <summary>An IN parameter typed after the argument's declared type, so that a null keeps its type (a null date is a null DATE).</summary>
        public Llamada Entrada<T>(string p_nombre, T p_valor)
        {
            var parametro = Parametro(p_nombre, ParameterDirection.Input, p_valor);
            var tipo = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (tipo == typeof(DateTime))
                parametro.DbType = DbType.DateTime;
            else if (tipo == typeof(int) || tipo == typeof(decimal))
                parametro.DbType = DbType.Decimal;
            else if (tipo == typeof(string))
                parametro.DbType = DbType.String;
            return this;
        }

        public IDataParameter Salida(string p_nombre, DbType p_tipo, ParameterDirection p_direccion = ParameterDirection.Output, object p_valor = null)
        {
            var parametro = Parametro(p_nombre, p_direccion, p_valor);
            parametro.DbType = p_tipo;
            return parametro;
        }

        public void Ejecutar()
        {
            comando.ExecuteNonQuery();
        }

        public static T Valor<T>(IDataParameter p_parametro)
        {
            var valor = p_parametro.Value;
            if (valor == null || valor is DBNull)
                return default(T);
            return (T)Convert.ChangeType(valor, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        public void Dispose()
        {
            comando.Dispose();
        }

        private IDataParameter Parametro(string p_nombre, ParameterDirection p_direccion, object p_valor)
        {
            var parametro = comando.CreateParameter();
            parametro.ParameterName = p_nombre;
            parametro.Direction = p_direccion;
            parametro.Value = p_valor ?? DBNull.Value;
            comando.Parameters.Add(parametro);
            return parametro;
        }
    }

    public static class Param_pkg
    {
        public static string DAME_PARAM_EMP(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_emp_cod, string p_param)
        {
            using (var llamada = new Llamada(p_transaccion, "PARAM_PKG.DAME_PARAM_EMP"))
            {
                var retorno = llamada.Salida("RETURN_VALUE", DbType.String, ParameterDirection.ReturnValue);
                llamada.Entrada("P_EMPGRUPO_COD", p_empgrupo_cod).Entrada("P_EMP_COD", p_emp_cod).Entrada("P_PARAM", p_param).Ejecutar();
                return Llamada.Valor<string>(retorno);
            }
        }
    }

    public static class Sptraddatos_pkg
    {
        public static string DAME_TRADUC_CAMPO(IDbTransaction p_transaccion, string p_nom_tabla, string p_nom_columna, string p_idiomas_cod, string p_busca_descrip_sn,
            string p_campo1, string p_campo2, string p_campo3, string p_campo4, string p_campo5,
            string p_campo6, string p_campo7, string p_campo8, string p_campo9, string p_campo10)
        {
            using (var llamada = new Llamada(p_transaccion, "SPTRADDATOS_PKG.DAME_TRADUC_CAMPO"))
            {
                var retorno = llamada.Salida("RETURN_VALUE", DbType.String, ParameterDirection.ReturnValue);
                llamada.Entrada("P_NOM_TABLA", p_nom_tabla).Entrada("P_NOM_COLUMNA", p_nom_columna).Entrada("P_IDIOMAS_COD", p_idiomas_cod).Entrada("P_BUSCA_DESCRIP_SN", p_busca_descrip_sn)
                    .Entrada("P_CAMPO1", p_campo1).Entrada("P_CAMPO2", p_campo2).Entrada("P_CAMPO3", p_campo3).Entrada("P_CAMPO4", p_campo4).Entrada("P_CAMPO5", p_campo5)
                    .Entrada("P_CAMPO6", p_campo6).Entrada("P_CAMPO7", p_campo7).Entrada("P_CAMPO8", p_campo8).Entrada("P_CAMPO9", p_campo9).Entrada("P_CAMPO10", p_campo10)
                    .Ejecutar();
                return Llamada.Valor<string>(retorno);
            }
        }
    }

    public static class Ggclipr_pkg
    {
        public static string DAME_RSOCIAL(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod)
        {
            using (var llamada = new Llamada(p_transaccion, "GGCLIPR_PKG.DAME_RSOCIAL"))
            {
                var retorno = llamada.Salida("RETURN_VALUE", DbType.String, ParameterDirection.ReturnValue);
                llamada.Entrada("P_EMPGRUPO_COD", p_empgrupo_cod).Entrada("P_TIP_VC", p_tip_vc).Entrada("P_GGCLIPR_COD", p_ggclipr_cod).Ejecutar();
                return Llamada.Valor<string>(retorno);
            }
        }

        public static void DAME_TARIFA_MONEDA(IDbTransaction p_transaccion, string p_empgrupo_cod, string p_tip_vc, int? p_ggclipr_cod, out string p_gatariftip_def, out string p_monedas_cod)
        {
            using (var llamada = new Llamada(p_transaccion, "GGCLIPR_PKG.DAME_TARIFA_MONEDA"))
            {
                llamada.Entrada("P_EMPGRUPO_COD", p_empgrupo_cod).Entrada("P_TIP_VC", p_tip_vc).Entrada("P_GGCLIPR_COD", p_ggclipr_cod);
                var tarifa = llamada.Salida("P_GATARIFTIP_DEF", DbType.String);
                var moneda = llamada.Salida("P_MONEDAS_COD", DbType.String);
                llamada.Ejecutar();
                p_gatariftip_def = Llamada.Valor<string>(tarifa);
                p_monedas_cod = Llamada.Valor<string>(moneda);
            }
        }
    }

    public static class Monedas_pkg
    {
        public static string DAME_SIMBOLO(IDbTransaction p_transaccion, string p_monedas_cod)
        {
            using (var llamada = new Llamada(p_transaccion, "MONEDAS_PKG.DAME_SIMBOLO"))
            {
                var retorno = llamada.Salida("RETURN_VALUE", DbType.String, ParameterDirection.ReturnValue);
                llamada.Entrada("P_MONEDAS_COD", p_monedas_cod).Ejecutar();
                return Llamada.Valor<string>(retorno);
            }
        }
    }

    public static class Rsoccontacla_pkg
    {
        public static void ACTUALIZAR(IDbTransaction p_transaccion, string p_tipo_operacion, string p_rsocial_cod, string p_contactip_cod, string p_nombre, string p_tip_vc,
            string p_ggclatip_cod, string p_rowid_ant, DateTime? p_f_vigencia, DateTime? p_f_baja, string p_ggclasif_cod, string p_valor, string p_opcion,
            ref string p_rowid, ref string p_mensaje_info, ref string p_mensaje_error, ref string p_refrescar_datos_sn)
        {
            using (var llamada = new Llamada(p_transaccion, "RSOCCONTACLA_PKG.ACTUALIZAR"))
            {
                llamada.Entrada("P_TIPO_OPERACION", p_tipo_operacion).Entrada("P_RSOCIAL_COD", p_rsocial_cod).Entrada("P_CONTACTIP_COD", p_contactip_cod)
                    .Entrada("P_NOMBRE", p_nombre).Entrada("P_TIP_VC", p_tip_vc).Entrada("P_GGCLATIP_COD", p_ggclatip_cod).Entrada("P_ROWID_ANT", p_rowid_ant)
                    .Entrada("P_F_VIGENCIA", p_f_vigencia).Entrada("P_F_BAJA", p_f_baja).Entrada("P_GGCLASIF_COD", p_ggclasif_cod).Entrada("P_VALOR", p_valor).Entrada("P_OPCION", p_opcion);
                var rowid = llamada.Salida("P_ROWID", DbType.String, ParameterDirection.InputOutput, p_rowid);
                var info = llamada.Salida("P_MENSAJE_INFO", DbType.String, ParameterDirection.InputOutput, p_mensaje_info);
                var error = llamada.Salida("P_MENSAJE_ERROR", DbType.String, ParameterDirection.InputOutput, p_mensaje_error);
                var refrescar = llamada.Salida("P_REFRESCAR_DATOS_SN", DbType.String, ParameterDirection.InputOutput, p_refrescar_datos_sn);
                llamada.Ejecutar();
                p_rowid = Llamada.Valor<string>(rowid);
                p_mensaje_info = Llamada.Valor<string>(info);
                p_mensaje_error = Llamada.Valor<string>(error);
                p_refrescar_datos_sn = Llamada.Valor<string>(refrescar);
            }
        }
    }

    public static class Cs_b2b_rsoccontac_pkg
    {
        public static void ACTUALIZAR(IDbTransaction p_transaccion, string p_rsocial_cod, string p_contactip_cod, string p_nombre, string p_rsocdir_cod, string p_telefonos,
            string p_telefax, string p_e_mail, string p_comentario, string p_telefmovil, string p_opcion)
        {
            using (var llamada = new Llamada(p_transaccion, "CS_B2B_RSOCCONTAC_PKG.ACTUALIZAR"))
            {
                llamada.Entrada("P_RSOCIAL_COD", p_rsocial_cod).Entrada("P_CONTACTIP_COD", p_contactip_cod).Entrada("P_NOMBRE", p_nombre).Entrada("P_RSOCDIR_COD", p_rsocdir_cod)
                    .Entrada("P_TELEFONOS", p_telefonos).Entrada("P_TELEFAX", p_telefax).Entrada("P_E_MAIL", p_e_mail).Entrada("P_COMENTARIO", p_comentario)
                    .Entrada("P_TELEFMOVIL", p_telefmovil).Entrada("P_OPCION", p_opcion).Ejecutar();
            }
        }
    }

    public static class Cs_lisparam_pkg
    {
        public static decimal? CREA_LISPARAM(IDbTransaction p_transaccion)
        {
            using (var llamada = new Llamada(p_transaccion, "CS_LISPARAM_PKG.CREA_LISPARAM"))
            {
                var retorno = llamada.Salida("RETURN_VALUE", DbType.Decimal, ParameterDirection.ReturnValue);
                llamada.Ejecutar();
                return Llamada.Valor<decimal?>(retorno);
            }
        }

        public static void PON_PARAM_CAR(IDbTransaction p_transaccion, decimal? p_lisparam, string p_nombre, string p_valor)
        {
            PonParam(p_transaccion, "CS_LISPARAM_PKG.PON_PARAM_CAR", p_lisparam, p_nombre, p_valor);
        }

        public static void PON_PARAM_NUM(IDbTransaction p_transaccion, decimal? p_lisparam, string p_nombre, decimal p_valor)
        {
            PonParam(p_transaccion, "CS_LISPARAM_PKG.PON_PARAM_NUM", p_lisparam, p_nombre, p_valor);
        }

        public static void PON_PARAM_FEC(IDbTransaction p_transaccion, decimal? p_lisparam, string p_nombre, DateTime p_valor)
        {
            PonParam(p_transaccion, "CS_LISPARAM_PKG.PON_PARAM_FEC", p_lisparam, p_nombre, p_valor);
        }

        public static decimal? DAME_PARAM_NUM(IDbTransaction p_transaccion, decimal? p_lisparam, string p_nombre)
        {
            return DameParam<decimal?>(p_transaccion, "CS_LISPARAM_PKG.DAME_PARAM_NUM", DbType.Decimal, p_lisparam, p_nombre);
        }

        public static string DAME_PARAM_ROWID(IDbTransaction p_transaccion, decimal? p_lisparam, string p_nombre)
        {
            return DameParam<string>(p_transaccion, "CS_LISPARAM_PKG.DAME_PARAM_ROWID", DbType.String, p_lisparam, p_nombre);
        }

        public static string DAME_PARAM_CAR(IDbTransaction p_transaccion, decimal? p_lisparam, string p_nombre)
        {
            return DameParam<string>(p_transaccion, "CS_LISPARAM_PKG.DAME_PARAM_CAR", DbType.String, p_lisparam, p_nombre);
        }

        private static void PonParam(IDbTransaction p_transaccion, string p_procedimiento, decimal? p_lisparam, string p_nombre, object p_valor)
        {
            using (var llamada = new Llamada(p_transaccion, p_procedimiento))
                llamada.Entrada("P_LISPARAM", p_lisparam).Entrada("P_NOMBRE", p_nombre).Entrada("P_VALOR", p_valor).Ejecutar();
        }

        private static T DameParam<T>(IDbTransaction p_transaccion, string p_procedimiento, DbType p_tipo, decimal? p_lisparam, string p_nombre)
        {
            using (var llamada = new Llamada(p_transaccion, p_procedimiento))
            {
                var retorno = llamada.Salida("RETURN_VALUE", p_tipo, ParameterDirection.ReturnValue);
                llamada.Entrada("P_LISPARAM", p_lisparam).Entrada("P_NOMBRE", p_nombre).Ejecutar();
                return Llamada.Valor<T>(retorno);
            }
        }
    }

    public static class Cs_clientes_pkg
    {
        public static void A_MEDIDA(IDbTransaction p_transaccion, string p_paquete, decimal? p_lisparam, string p_punto)
        {
            using (var llamada = new Llamada(p_transaccion, "CS_CLIENTES_PKG.A_MEDIDA"))
                llamada.Entrada("P_PAQUETE", p_paquete).Entrada("P_LISPARAM", p_lisparam).Entrada("P_PUNTO", p_punto).Ejecutar();
        }
    }

    public static class Cs_b2b_ggclipr_pkg
    {
        public static void CREA_GGCLIPR(IDbTransaction p_transaccion, decimal p_lisparam)
        {
            using (var llamada = new Llamada(p_transaccion, "CS_B2B_GGCLIPR_PKG.CREA_GGCLIPR"))
                llamada.Entrada("P_LISPARAM", p_lisparam).Ejecutar();
        }
    }
}
