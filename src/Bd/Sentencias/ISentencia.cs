/*
 * Statements emit IL through Generar but, unlike expressions, expose no Tipo.
 */
using System.Reflection.Emit;


namespace BRARETEC.B2B.Models.Bd.Sentencias
{
	internal interface ISentencia
	{
		void Generar(ILGenerator p_codigo);
	}
}
