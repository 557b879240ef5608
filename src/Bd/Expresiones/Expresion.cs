/*
 * Static factory for the expression nodes that generated methods are built from. Each node's
 * Obtener emits IL that leaves its value on the evaluation stack, and composite nodes call their
 * children's Obtener in order, so operands end up on the stack left to right. Members are looked
 * up by reflection from the Tipo of the argument expressions, so the result depends on argument
 * types being set correctly. Nodes hold no IL state until Obtener is called, so one node can be
 * emitted more than once.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace BRARETEC.B2B.Models.Bd.Expresiones
{
    /// <summary>
    /// Fábrica de las expresiones con las que se generan los métodos.
    /// </summary>
    static class Expresion
    {
        public static This This(Type p_tipo)
        {
            return new This(p_tipo);
        }

        /// <summary>
        /// Campo de una instancia; también como extensión de this: p_this.Campo(campo).
        /// </summary>
        public static ValorCampo Campo(this This p_instancia, Campo p_campo)
        {
            // Reading the result pushes the instance first and then loads the field, as ValorCampo
            // does for every access.
            return new ValorCampo(p_instancia, p_campo);
        }

        public static ValorPropiedad Propiedad(IExpresion p_instancia, string p_nombre, Type p_tipo)
        {
            // GetProperty gives null when no public property has that name, and the failure then
            // shows only later, when the node's Tipo or Obtener is used.
            return new ValorPropiedad(p_instancia, p_tipo.GetProperty(p_nombre));
        }

        public static ValorPropiedad Propiedad(string p_nombre, Type p_tipo)
        {
            // With a null instance, ValorLlamada emits no receiver, so this form only fits static
            // properties.
            return new ValorPropiedad(null, p_tipo.GetProperty(p_nombre));
        }

        public static Parametro Parametro(ParameterInfo p_info)
        {
            // The argument index comes from the declared position; the overload below lets the
            // caller use a different argument index.
            return Parametro(p_info, p_info.Position);
        }

        public static Parametro Parametro(ParameterInfo p_info, int p_posicion)
        {
            // A non-ref type is input only; a ref type marked out is output only; any other ref is
            // both. For example, "out int x" gives Salida and "ref int x" gives Entrada | Salida.
            Direccion direccion = !p_info.ParameterType.IsByRef ? Direccion.Entrada
                : p_info.IsOut ? Direccion.Salida : Direccion.Entrada | Direccion.Salida;
            return new Parametro(p_posicion, p_info.Name, p_info.ParameterType, p_info, direccion);
        }

        public static Parametro Parametro(int p_posicion, string p_nombre, Type p_tipo, Direccion p_direccion, ICustomAttributeProvider p_atributos = null)
        {
            return new Parametro(p_posicion, p_nombre, p_tipo, p_atributos, p_direccion);
        }

        public static IExpresion Entero(int p_valor)
        {
            // Ldc_I4 takes the full 32-bit value, so any int is accepted without choosing a short
            // form.
            return new ValorOperacion(typeof(int), p_codigo => p_codigo.Emit(OpCodes.Ldc_I4, p_valor));
        }

        public static IExpresion Texto(string p_valor)
        {
            return new ConstanteTexto(p_valor);
        }

        public static IExpresion Nulo
        {
            // A new node is built on every read of the property, and it pushes a null reference
            // typed as object.
            get { return new ValorOperacion(typeof(object), p_codigo => p_codigo.Emit(OpCodes.Ldnull)); }
        }

        public static ValorLlamada Llamada(IExpresion p_receptor, string p_nombre, Type p_tipo, params IExpresion[] p_parametros)
        {
            // The method is found by name and by the Tipo of each argument expression, in order;
            // GetMethod gives null when nothing matches.
            MethodInfo info = p_tipo.GetMethod(p_nombre, p_parametros.Select(p_valor => p_valor.Tipo).ToArray());
            // A null receptor makes the call static, because ValorLlamada then pushes nothing
            // before the arguments.
            return new ValorLlamada(p_receptor, p_parametros, info);
        }

        public static ValorLlamada Llamada(string p_nombre, Type p_tipo, params IExpresion[] p_parametros)
        {
            return Llamada(null, p_nombre, p_tipo, p_parametros);
        }

        public static IExpresion Instancia(Type p_tipo, params IExpresion[] p_parametros)
        {
            // GetConstructor gives null when no public constructor takes exactly these argument
            // types.
            ConstructorInfo info = p_tipo.GetConstructor(p_parametros.Select(p_valor => p_valor.Tipo).ToArray());
            return new ValorInstancia(p_tipo, info, p_parametros);
        }

        public static IExpresion Instancia(Constructor p_constructor, params IExpresion[] p_parametros)
        {
            // Nothing is looked up here: both the type and the constructor come straight from
            // p_constructor.
            return new ValorInstancia(p_constructor.Resultado, p_constructor.builder, p_parametros);
        }

        public static IExpresion No(IExpresion p_valor)
        {
            // Compares the value with 0, so the result is 1 only when the value was 0. Tracing
            // true (1): ceq 1,0 gives 0; tracing false (0): ceq 0,0 gives 1.
            return new ValorOperacion(typeof(bool), p_codigo =>
            {
                p_valor.Obtener(p_codigo);
                p_codigo.Emit(OpCodes.Ldc_I4_0);
                p_codigo.Emit(OpCodes.Ceq);
            });
        }

        public static IExpresion Igual(IExpresion p_izquierda, IExpresion p_derecha)
        {
            // Ceq compares the raw stack values: references are equal only when they are the same
            // object, and Equals is never called.
            return new ValorOperacion(typeof(bool), p_codigo =>
            {
                p_izquierda.Obtener(p_codigo);
                p_derecha.Obtener(p_codigo);
                p_codigo.Emit(OpCodes.Ceq);
            });
        }

        public static IExpresion Array<T>(params IExpresion[] p_elementos)
        {
            // Builds a T[] of the element count. For each element the array is duplicated, then
            // the index and the element are pushed, and Stelem_Ref consumes all three, so the
            // array stays on the stack when the loop ends. Stelem_Ref stores references, so
            // value-type elements are boxed through ComoReferencia and T is expected to be a
            // reference type.
            return new ValorOperacion(typeof(T[]), p_codigo =>
            {
                p_codigo.Emit(OpCodes.Ldc_I4, p_elementos.Length);
                p_codigo.Emit(OpCodes.Newarr, typeof(T));
                for (int i = 0; i < p_elementos.Length; i++)
                {
                    p_codigo.Emit(OpCodes.Dup);
                    p_codigo.Emit(OpCodes.Ldc_I4, i);
                    ComoReferencia(p_elementos[i]).Obtener(p_codigo);
                    p_codigo.Emit(OpCodes.Stelem_Ref);
                }
            });
        }

        public static IExpresion ComoReferencia(IExpresion p_valor)
        {
            // Value types are wrapped in ValorBoxing; references are returned unchanged, so Tipo
            // keeps its own type.
            return p_valor.Tipo.IsValueType ? new ValorBoxing(p_valor) : p_valor;
        }

        public static IExpresion ComoValorNet(IExpresion p_valorBd, IDescriptorTipo p_descriptor)
        {
            // The conversion from the database value to the .NET value is entirely up to the
            // descriptor for that type.
            return p_descriptor.ComoValorNet(p_valorBd);
        }
    }
}
