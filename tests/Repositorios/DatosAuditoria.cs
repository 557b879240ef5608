namespace BRARETEC.B2B.Models.Tests
{
    /// <summary>The rows of an audit of contact classifications, in a company group of the test's own.</summary>
    static class DatosAuditoria
    {
        /// <summary>
        /// Group <paramref name="p_grupo"/>, sales side 'V', company E1. Client 1 (agent 7, turnover 50000, company p_grupo + "RS1"):
        /// contacts Ana (classified C1 until 2030-06-30 and RG until 2020-01-31) and Luis (deactivated, unclassified).
        /// Client 2 (agent 8, turnover 1000, company p_grupo + "RS2"): contact Eva, classified C1 until 2031-12-31.
        /// Concepts described in 'ES'.
        /// </summary>
        public static void Cargar(string p_grupo)
        {
            // The group's rows are deleted first so Cargar can run again. p_grupo goes straight
            // into the SQL, so it must be a plain code without quotes.
            BaseDeDatos.Sql($@"
                DELETE FROM ggclipr_pkg.ggclipr WHERE empgrupo_cod = '{p_grupo}';
                DELETE FROM cs_b2b_rsoccontac_pkg.rsoccontac WHERE rsocial_cod LIKE '{p_grupo}RS%';
                DELETE FROM rsoccontacla_pkg.rsoccontacla WHERE rsocial_cod LIKE '{p_grupo}RS%';
                DELETE FROM braretec_b2b_rsoccontacla_pkg.facturacion WHERE empgrupo_cod = '{p_grupo}';
                INSERT INTO ggclipr_pkg.ggclipr (empgrupo_cod, tip_vc, cod, nombre, rsocial_cod, gvagente_cod) VALUES
                    ('{p_grupo}', 'V', 1, 'Cliente uno', '{p_grupo}RS1', 7), ('{p_grupo}', 'V', 2, 'Cliente dos', '{p_grupo}RS2', 8);
                INSERT INTO braretec_b2b_rsoccontacla_pkg.facturacion VALUES ('{p_grupo}', 'E1', 'V', 1, 50000), ('{p_grupo}', 'E1', 'V', 2, 1000);
                INSERT INTO cs_b2b_rsoccontac_pkg.rsoccontac (rsocial_cod, contactip_cod, nombre, e_mail, baja_sn) VALUES
                    ('{p_grupo}RS1', 'COM', 'Ana', 'ana@uno.es', 'N'), ('{p_grupo}RS1', 'COM', 'Luis', NULL, 'S'),
                    ('{p_grupo}RS2', 'COM', 'Eva', 'eva@dos.es', 'N');
                INSERT INTO rsoccontacla_pkg.rsoccontacla (rsocial_cod, contactip_cod, nombre, ggclatip_cod, tip_vc, f_vigencia) VALUES
                    ('{p_grupo}RS1', 'COM', 'Ana', 'C1', 'C', '2030-06-30'), ('{p_grupo}RS1', 'COM', 'Ana', 'RG', 'R', '2020-01-31'),
                    ('{p_grupo}RS2', 'COM', 'Eva', 'C1', 'C', '2031-12-31');
                INSERT INTO braretec_b2b_rsoccontacla_pkg.ggclatip VALUES ('C1', 'ES', 'Comercial'), ('RG', 'ES', 'Residente')
                    ON CONFLICT DO NOTHING;");
        }
    }
}
