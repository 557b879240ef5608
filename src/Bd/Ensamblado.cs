using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;

namespace BRARETEC.B2B.Models.Bd
{
    class Ensamblado
    {
        public AssemblyBuilder builder;

        string nombre;
        string nombreFichero;
        AssemblyBuilderAccess acceso;
        List<Modulo> modulos;

        public Ensamblado( string p_nombre, AssemblyBuilderAccess p_acceso )
        {
            AppDomain dominio = System.Threading.Thread.GetDomain();
            AssemblyName nombreEnsamblado = new AssemblyName();
            nombreEnsamblado.Name = p_nombre;
            nombreEnsamblado.Version = new Version( 1, 0, 0, 0 );

            // The builder is public so that Modulo can define its dynamic modules on it.
            builder = dominio.DefineDynamicAssembly( nombreEnsamblado, p_acceso );

            nombre = p_nombre;
            acceso = p_acceso;
            modulos = new List<Modulo>();
		}

        public Modulo DefinirModulo( string p_nombre )
        {
            Modulo modulo = new Modulo( this, nombreFichero, p_nombre );
            modulos.Add( modulo );

            return modulo;
        }

        public void Generar()
        {
            // Each module generates its own types, so calling this once builds everything defined
            // so far.
            foreach (Modulo modulo in modulos)
                modulo.Generar();
        }
    }
}
