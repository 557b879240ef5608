/*
 * Creates a new client by packing the model's fields into a database-side parameter list
 * identified by vLisparam. It then calls A_MEDIDA with ANTES_CREAR_CLIENTE, CREA_GGCLIPR, and
 * A_MEDIDA with DESPUES_CREAR_CLIENTE against that list. Finally it reads four outputs back into
 * the model. All of this runs in the transaction passed by the caller. GetParams supplies the base
 * field set, and CrearCliente adds PARTICULAR_SN and the four output slots.
 */
using Spyro.Bd;
using Spyro.b2b.models;
using Spyro.b2b.models.repositorio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BRARETEC.B2B.Models.Repository
{
    public class NuevoClienteRepository : Spyro.b2b.models.repositorio.NuevoClienteRepository, Interface.INuevoClienteRepository
    {
        private IDbConnection vConexion = null;
        public NuevoClienteRepository(IDbConnection v_conexion)
        {
            this.vConexion = v_conexion;
        }

        public void CrearCliente(IDbTransaction pTransaccion, ref CrearCliente<NuevoCliente> pCliente)
        {
            // The four output slots are seeded with the model's current values. Their names must
            // match the names read back at the end.
            ParamNum vGgcliprCod = new ParamNum("P_GGCLIPR_COD", pCliente.MODELO.GGCLIPR_COD);
            ParamCar vRowId = new ParamCar("P_ROWID", pCliente.MODELO.ROWID);
            ParamCar vMensajeInfo = new ParamCar("P_MENSAJE_INFO", pCliente.MODELO.MENSAJE_INFO);
            ParamCar vMensajeError = new ParamCar("P_MENSAJE_ERROR", pCliente.MODELO.MENSAJE_ERROR);            
            List<IParam> vParams = GetParams(pCliente.MODELO).ToList();            
            vParams.Add(new ParamCar("P_PARTICULAR_SN", pCliente.MODELO.PARTICULAR_SN));            
            vParams.Add(vGgcliprCod);
            vParams.Add(vRowId);
            vParams.Add(vMensajeInfo);
            vParams.Add(vMensajeError);
            decimal? vLisparam = Cs_lisparam_pkg.CREA_LISPARAM(pTransaccion);

            foreach (IParam vParam in vParams)
            {
                // Parameters with a null value are not put in the list at all.
                if (vParam.Valor != null)
                {
                    // A boxed nullable that has a value reports its underlying type, so a decimal?
                    // property matches typeof(decimal). Values of any other type, such as int or
                    // bool, are not sent.
                    Type vTipo = vParam.Valor.GetType();

                    if (vTipo.Equals(typeof(string)))
                    {
                        Cs_lisparam_pkg.PON_PARAM_CAR(pTransaccion, vLisparam, vParam.Nombre, vParam.Valor.ToString());
                    }
                    else if (vTipo.Equals(typeof(decimal)))
                    {
                        Cs_lisparam_pkg.PON_PARAM_NUM(pTransaccion, vLisparam, vParam.Nombre, decimal.Parse(vParam.Valor.ToString()));
                    }
                    else if (vTipo.Equals(typeof(DateTime)))
                    {
                        Cs_lisparam_pkg.PON_PARAM_FEC(pTransaccion, vLisparam, vParam.Nombre, DateTime.Parse(vParam.Valor.ToString()));
                    }
                }
            }

            Cs_clientes_pkg.A_MEDIDA(pTransaccion, "BRARETEC_EDI_PKG", vLisparam, "ANTES_CREAR_CLIENTE");

            // .Value throws InvalidOperationException if CREA_LISPARAM returned null.
            Cs_b2b_ggclipr_pkg.CREA_GGCLIPR(pTransaccion, vLisparam.Value);

            Cs_clientes_pkg.A_MEDIDA(pTransaccion, "BRARETEC_EDI_PKG", vLisparam, "DESPUES_CREAR_CLIENTE");

            // Reads the outputs back by the same names used when building the list, so after the
            // call the model holds the new client code, row id and both messages.
            pCliente.MODELO.GGCLIPR_COD = Cs_lisparam_pkg.DAME_PARAM_NUM(pTransaccion, vLisparam, "P_GGCLIPR_COD");
            pCliente.MODELO.ROWID = Cs_lisparam_pkg.DAME_PARAM_ROWID(pTransaccion, vLisparam, "P_ROWID");
            pCliente.MODELO.MENSAJE_INFO = Cs_lisparam_pkg.DAME_PARAM_CAR(pTransaccion, vLisparam, "P_MENSAJE_INFO");
            pCliente.MODELO.MENSAJE_ERROR = Cs_lisparam_pkg.DAME_PARAM_CAR(pTransaccion, vLisparam, "P_MENSAJE_ERROR");
        }

        public override IParam[] GetParams(Spyro.b2b.models.NuevoCliente pCliente)
        {
            return base.GetParams(pCliente);
        }
    }
}
