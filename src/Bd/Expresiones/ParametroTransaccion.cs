using System.Data;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Representa el primer parámetro de toda función de base de datos: la transacción.
    /// </summary>
    class ParametroTransaccion : Parametro
    {
        /// <summary>
        /// Always argument 0, because the transaction is the first parameter of every generated
        /// function.
        /// </summary>
        public ParametroTransaccion()
            : base(0, "p_transaccion", typeof(IDbTransaction), null, Direccion.Entrada)
        {
        }
    }
}
