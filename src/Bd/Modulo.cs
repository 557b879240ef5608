/*
 * Creates a dynamic module in an Ensamblado and keeps the types defined in it. Generar builds each
 * type in definition order. Given a file name, the module is tied to that file and emits symbol
 * information.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Linq;

namespace BRARETEC.B2B.Models.Bd
{
    class Modulo
    {
        public ModuleBuilder builder;

        Ensamblado ensamblado;
        string nombre;
        List<Tipo> tipos;

        public Modulo( Ensamblado p_ensamblado, string p_nombreFichero, string p_nombre )
        {
            // With no file name, the module is defined with only its name and lives in memory.
            if (string.IsNullOrEmpty( p_nombreFichero ))
                builder = p_ensamblado.builder.DefineDynamicModule( p_nombre );
            else
                builder = p_ensamblado.builder.DefineDynamicModule( p_nombre, p_nombreFichero, true );

            ensamblado = p_ensamblado;
            nombre = p_nombre;
            tipos = new List<Tipo>();
        }
        
        public Tipo DefinirTipo( string p_nombre, TypeAttributes p_atributos, Type p_padre, Type[] p_interfaces, Action<Type> p_callback )
        {
            Tipo tipoDinamico = new Tipo( this, p_nombre, p_atributos, p_padre, p_interfaces, p_callback );
            tipos.Add( tipoDinamico );

            return tipoDinamico;
        }

        public void Generar()
        {
            // Count() is read on every pass, so types added to this module while generating, for
            // example from a type's callback, are generated as well.
            for (int i = 0; i < tipos.Count(); i++)
            {
                Tipo tipo = tipos[i];
                tipo.Generar();
            }
        }
    }
}
