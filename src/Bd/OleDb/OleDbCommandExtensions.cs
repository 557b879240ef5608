/*
 * Rewrites a command's SQL so each @name that matches one of its parameters becomes a positional ?
 * marker, the form OLE DB expects. The parameter collection is rebuilt as fresh copies in order of
 * appearance.
 */
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BRARETEC.B2B.Models.Bd.OleDb
{
    public static class OleDbCommandExtensions
    {
        public static void ConvertNamedParametersToPositionalParameters(IDbCommand command)
        {
            var newParameters = new System.Collections.Generic.List<IDbDataParameter>();

            // Each occurrence gets its own copy, so @id used twice yields two markers bound to
            // @parameter0 and @parameter1. Unmatched @tokens stay as written.
            command.CommandText = Regex.Replace(command.CommandText, @"(@\w*)", match =>
            {
                // The name check adds "@" and is case-sensitive, so stored ParameterName values
                // must lack the prefix.
                var parameter = command.Parameters.OfType<IDbDataParameter>().FirstOrDefault(a => "@" + a.ParameterName == match.Groups[1].Value);
                if (parameter != null)
                {
                    var newIndex = newParameters.Count;
                    var newParameter = command.CreateParameter();
                    newParameter.ParameterName = "@parameter" + newIndex;
                    newParameter.Direction = parameter.Direction;
                    newParameter.DbType = parameter.DbType;
                    newParameter.Size = parameter.Size;
                    newParameter.Scale = parameter.Scale;
                    newParameter.Precision = parameter.Precision;
                    newParameter.Value = parameter.Value;
                    newParameters.Add(newParameter);
                    return "?";
                }
                return match.Value;
            });

            // Clearing happens only after the whole replacement, because every lookup reads the
            // original collection.
            command.Parameters.Clear();
            foreach (var p in newParameters)
                command.Parameters.Add(p);
        }
    }
}
