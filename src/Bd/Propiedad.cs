/*
 * Defines a property with a getter only on a type being built. It takes the getter's result type
 * and parameter types as the property signature, then generates the getter and attaches it.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Linq;

namespace BRARETEC.B2B.Models.Bd
{
    class Propiedad
    {
        string nombre;
        PropertyAttributes atributos;
        IMetodo metodoGet;

        public Propiedad(string p_nombre, PropertyAttributes p_atributos, IMetodo p_metodoGet)
        {
            nombre = p_nombre;
            atributos = p_atributos;
            metodoGet = p_metodoGet;
        }

        public void Generar( TypeBuilder p_tipo )
        {
            // The getter's parameters become the property's index parameters, and an empty list
            // gives a plain property.
            Type[] tiposParametros = metodoGet.Parametros.Select( p_parametro => p_parametro.Tipo ).ToArray();
            PropertyBuilder propiedad = p_tipo.DefineProperty( nombre, atributos, metodoGet.Resultado, tiposParametros );

            MethodBuilder metodoDefinidoGet = metodoGet.Generar( p_tipo );
            propiedad.SetGetMethod( metodoDefinidoGet );
        }
    }
}
