// Stand-in for the maker's CTI.Utilities logging library: hands every call on to Serilog.
using System;

namespace CTI.Utilities.Log
{
    public static class Log
    {
        public static void Error(Exception p_excepcion, string p_plantilla, params object[] p_valores)
        {
            global::Serilog.Log.Error(p_excepcion, p_plantilla, p_valores);
        }
    }
}
