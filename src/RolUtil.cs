/*
 * Maps long role names to short role codes, overriding the base Spyro RolUtil.
 */
using Spyro.b2b.models;

namespace BRARETEC.B2B.Models
{
    public class RolUtil: Spyro.b2b.models.RolUtil
    {
        public override string getRolEquiv(string rol)
        {
            // Matching is exact and case-sensitive, so "cliente" does not match "CLIENTE". Any
            // other text, including null, falls through to an empty string.
            switch (rol)
            {
                case "CLIENTE":
                    return "CL";
                case "PROVEEDOR":
                    return "PR";
                case "AGENTE":
                    return "AG";
                case "AGENTE_DISTRIBUIDOR":
                    return "DIS";
                case "INTERNO":
                    return "IND";
                case "INTERNO_INGENIERO":
                    return "ING";
                case "SUPERVENTAS":
                    return "SVT";
                case "SUPERCOMPRAS":
                    return "SCP";
            }
            return "";
        }
    }
}
