/*
 * Rewrites a command's @name placeholders into positional ? markers and rebuilds its parameters to
 * follow the order of those markers in the text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BRARETEC.B2B.Models.Bd.OracleClient
{
	public static class OleDbCommandExtensions
	{
		public static void ConvertNamedParametersToPositionalParameters(IDbCommand command)
		{
			List<IDbDataParameter> newParameters = new List<IDbDataParameter>();

			command.CommandText = Regex.Replace(command.CommandText, "(@\\w*)", match =>
			{
				// Every occurrence, including a repeated name, adds its own copy, so the new list
				// matches the ? markers one for one.
				IDbDataParameter param = command.Parameters.OfType<IDbDataParameter>().FirstOrDefault(a => "@" + a.ParameterName == match.Groups[1].Value);
				if (param != null)
				{
					int newParameterNumber = newParameters.Count;
					IDbDataParameter newParameter = command.CreateParameter();
					newParameter.ParameterName = "@parameter" + newParameterNumber;
					newParameter.Direction = param.Direction;
					newParameter.DbType = param.DbType;
					newParameter.Size = param.Size;
					newParameter.Scale = param.Scale;
					newParameter.Precision = param.Precision;
					newParameter.Value = param.Value;
					newParameters.Add(newParameter);
					return "?";
				}
				// Tokens with no matching parameter stay in the text and add nothing.
				return match.Value;
			});

			// Originals are cleared only after the scan, because the lookup above reads them.
			command.Parameters.Clear();
			foreach (var p in newParameters)
				command.Parameters.Add(p);
		}
	}
}
