/*
 * Builds the statement that sets up a numeric database parameter. It always assigns DbType, and it
 * also sets Precision and Scale when the decorated member carries a SizeAttribute.
 */
using System.Data;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd
{
    class DescriptorTipoNumerico
    {
        public static ISentencia InicializacionParametroBd( Variable p_parametroBd, IDecorable p_decorable, System.Data.DbType p_dbType )
        {
            // DbType is written as its integer enum value through the IDataParameter property.
            ISentencia inicializacion = Sentencia.Asignacion(
                Expresion.Propiedad( p_parametroBd, "DbType", typeof(IDataParameter) ),
                Expresion.Entero( (int)p_dbType ) );

            // Without the attribute only DbType is set. With it, the three assignments are chained
            // with Luego so they are emitted in that order.
            SizeAttribute atributoSize = p_decorable.ObtenerAtributo<SizeAttribute>();
            if (atributoSize != null)
                inicializacion =
                    inicializacion.Luego(
                    Sentencia.Asignacion(
                        Expresion.Propiedad( p_parametroBd, "Precision", typeof(IDbDataParameter) ),
                        Expresion.Entero( atributoSize.NumericPrecision ) ) ).Luego(
                    Sentencia.Asignacion(
                        Expresion.Propiedad( p_parametroBd, "Scale", typeof(IDbDataParameter) ),
                        Expresion.Entero( atributoSize.NumericScale ) ) );

            return inicializacion;
        }
    }
}
