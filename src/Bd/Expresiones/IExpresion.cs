/*
 * Contracts for expression nodes that emit IL through an ILGenerator and report their Tipo;
 * addressable nodes can also emit their address, and parameters add position, name and direction.
 */
using System;
using System.Reflection.Emit;


namespace BRARETEC.B2B.Models.Bd.Expresiones
{
  #region Interfaces
    internal interface IExpresion
    {
      Type Tipo { get; }

      void Obtener(ILGenerator p_codigo);
    }

    internal interface IDireccionable : IExpresion
    {
      void ObtenerDireccion(ILGenerator p_codigo);
    }

    internal interface IParametro : IExpresion, IDireccionable
    {
      int Posicion { get; }

      string Nombre { get; }

      Direccion Direccion { get; }

      bool DeEntrada { get; }
      bool DeSalida { get; }
      bool DeEntradaSalida { get; }
    } 
  #endregion
}
