namespace BRARETEC.B2B.Models.Bd
{
    /// <summary>
    /// Interfaz para los elementos que pueden tener atributos.
    /// </summary>
    interface IDecorable
    {
        /// <summary>
        /// Obtiene el atributo de un tipo dado.
        /// </summary>
        /// <typeparam name="T">Tipo de atributo.</typeparam>
        /// <returns>Atributo.</returns>
        T ObtenerAtributo<T>();
    }
}
