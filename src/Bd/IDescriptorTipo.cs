using System;
using BRARETEC.B2B.Models.Bd.Expresiones;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd
{
    /// <summary>
    /// Interfaz que describe las propiedades y comportamientos de los
    /// distintos tipos de parámetros.
    /// </summary>
    internal interface IDescriptorTipo
    {
        /// <summary>
        /// Tipo del parámetro utilizado de cara a .NET.
        /// </summary>
        Type Tipo { get; }

        /// <summary>
        /// Cadena de caracteres utilizada por Oracle para definir
        /// el tipo del parámetro.
        /// </summary>
        string FormatoLiteral { get; }

        /// <summary>
        /// Genera el código necesario para inicializar el parámetro.
        /// </summary>
        /// <param name="p_parametroBd">Parámetro.</param>
        /// <param name="p_decorable">Datos de interés sobre la estructura que decora al parámetro.</param>
        /// <returns>Código necesario para inicializar el parámetro Oracle.</returns>
        ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable);

        /// <summary>
        /// Genera el código necesario para obtener el valor Net asociado
        /// a un valor Oracle con este tipo.
        /// </summary>
        /// <param name="p_valorBd">Valor Oracle.</param>
        /// <returns>Código para obtener el valor Net.</returns>
        IExpresion ComoValorNet(IExpresion p_valorBd);

        /// <summary>
        /// Genera el código necesario para obtener el valor Bd asociado
        /// a un valor Net con este tipo.
        /// </summary>
        /// <param name="p_valor">Valor Net.</param>
        /// <returns>Código para obtener el valor Bd.</returns>
        IExpresion ComoValorBd(IDireccionable p_valor);
    }
}
