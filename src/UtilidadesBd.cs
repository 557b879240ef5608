/*
 * Runs caller-supplied database work inside a single transaction, either as an action or as a
 * query that returns a value. Both forms open the connection only if it is closed, commit when the
 * delegate returns, and roll back and rethrow when it throws. They close the connection afterwards
 * only if they opened it, so a connection passed in already open stays open.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace BRARETEC.B2B.Models
{
    // Clase de utilidades para la base de datos.
    public static class UtilidadesBd
    {
        public delegate void Accion(IDbTransaction p_transaccion);

        public static void Ejecutar(this IDbConnection p_conexion, Accion p_accion)
        {
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");
            if (p_accion == null)
                throw new ArgumentNullException("p_accion");

            // State is a flags value, so only the Open bit is tested; an open connection is reused
            // and the finally block leaves it open.
            bool abierta = (p_conexion.State & ConnectionState.Open) == ConnectionState.Open;
            if (!abierta)
            {
                Trace.WriteLine("Abriendo conexión con la base de datos...");
                p_conexion.Open();
            }
            try
            {
                Trace.WriteLine("Iniciando nueva transacción...");
                IDbTransaction transaccion = p_conexion.BeginTransaction();
                try
                {
                    p_accion(transaccion);
                }
                catch
                {
                    transaccion.Rollback();
                    Trace.WriteLine("Rollback! Se han deshecho los cambios!");
                    throw;
                }
                // Commit runs only when the delegate returned normally. If Commit itself throws,
                // no rollback is tried here, but the finally block still closes a connection this
                // call opened.
                transaccion.Commit();
                Trace.WriteLine("Commit! Se han hecho permanentes los cambios");
            }
            finally
            {
                if (!abierta)
                {
                    p_conexion.Close();
                    Trace.WriteLine("Se ha cerrado la conexión con la base de datos...");
                }
            }
        }

        public delegate TResultado Consulta<TResultado>(IDbTransaction p_transaccion);

        // Sobrecarga para desambiguar
        public static TResultado EjecutarConsulta<TResultado>(this IDbConnection p_conexion, Consulta<TResultado> p_consulta)
        {
            // A lambda whose body is a single call, such as one returning a row count, converts to
            // both Accion and Consulta, so this name selects the value-returning overload without
            // a cast.
            return Ejecutar(p_conexion, p_consulta);
        }

        public static TResultado Ejecutar<TResultado>(this IDbConnection p_conexion, Consulta<TResultado> p_consulta)
        {
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");
            if (p_consulta == null)
                throw new ArgumentNullException("p_consulta");

            bool abierta = (p_conexion.State & ConnectionState.Open) == ConnectionState.Open;
            if (!abierta)
            {
                p_conexion.Open();
                Trace.WriteLine("Abriendo conexión con la base de datos...");
            }

            TResultado resultado;
            try
            {
                IDbTransaction transaccion = p_conexion.BeginTransaction();
                Trace.WriteLine("Iniciando nueva transacción...");
                try
                {
                    // resultado is assigned only here; on failure the catch rethrows, so the
                    // return below is reached only after a successful commit.
                    resultado = p_consulta(transaccion);
                }
                catch
                {
                    transaccion.Rollback();
                    Trace.WriteLine("Rollback! Se han deshecho los cambios!");
                    throw;
                }
                transaccion.Commit();
                Trace.WriteLine("Commit! Se han hecho permanentes los cambios");
            }
            finally
            {
                if (!abierta)
                {
                    p_conexion.Close();
                    Trace.WriteLine("Se ha cerrado la conexión con la base de datos...");
                }
            }
            return resultado;
        }
    }
}
