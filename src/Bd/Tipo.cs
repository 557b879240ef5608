/*
 * Gathers the members of a type being built in a module and generates them: constructors first,
 * then properties, then methods. After that the type is created and, if a callback was given, the
 * finished Type is passed to it. The TypeBuilder exists from the moment the type is defined, so
 * members can refer to it before Generar runs.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using BRARETEC.B2B.Models.Bd.Sentencias;

namespace BRARETEC.B2B.Models.Bd
{
    class Tipo
    {
        public TypeBuilder builder;

        Modulo modulo;
        string nombre;
        TypeAttributes atributos;
        Type padre;
        Type[] interfaces;

        List<Campo> campos;
        List<Constructor> constructores;
        List<Propiedad> propiedades;
        List<IMetodo> metodos;
        Action<Type> callback;

        public Tipo( Modulo p_modulo, string p_nombre, TypeAttributes p_atributos, Type p_padre, Type[] p_interfaces, Action<Type> p_callback )
        {
            // The type is defined here rather than in Generar, so builder is ready at once.
            builder = p_modulo.builder.DefineType( p_nombre, p_atributos, p_padre, p_interfaces );

            modulo = p_modulo;
            nombre = p_nombre;
            atributos = p_atributos;
            padre = p_padre;
            interfaces = p_interfaces;

            campos = new List<Campo>();
            constructores = new List<Constructor>();
            propiedades = new List<Propiedad>();
            metodos = new List<IMetodo>();
            callback = p_callback;
        }

        public Campo DefinirCampo( string p_nombre, Type p_tipoCampo, FieldAttributes p_atributos )
        {
            Campo campo = new Campo( this, p_nombre, p_tipoCampo, p_atributos );
            campos.Add( campo );

            return campo;
        }

        public void Generar()
        {
            foreach (var constructor in constructores)
                constructor.Generar( builder );

            foreach (var propiedad in propiedades)
                propiedad.Generar( builder );

            foreach (var metodo in metodos)
                metodo.Generar( builder );

            // CreateType completes the type, after which the builder takes no new members, so
            // every list must be filled before Generar.
            if (callback == null)
	            builder.CreateType();
			else
                callback( builder.CreateType() );
        }

        public void Insertar( Constructor p_constructor )
        {
            constructores.Add( p_constructor );
        }

        public void Insertar( Propiedad p_propiedad )
        {
            propiedades.Add( p_propiedad );
        }

        public void Insertar( IEnumerable<Propiedad> p_propiedades )
        {
            propiedades.AddRange( p_propiedades );
        }

        /// <summary>
        /// Methods that override another go in as MetodoSobrecargado, so their overrides are
        /// declared when they are generated.
        /// </summary>
        public void Insertar( IMetodo p_metodo )
        {
            metodos.Add( p_metodo );
        }
    }
}
