/*
 * Read mapper for Veiculo on the veiculo table keyed by codigo; Criar and Editar are refused. It
 * also answers whether a vehicle is still listed on an MDF-e unloading in a given state, by
 * joining the MDF-e, its vehicles and its audit rows.
 */
using System;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros 
{
    public class MapeadorVeiculo : MapeadorCRUD<Veiculo> {
        public MapeadorVeiculo()
            : base()
        {
            Tabela = "veiculo";
            this.CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Doubles single quotes so the state code fits inside a quoted SQL literal.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Always reports failure, so no vehicle is inserted through this mapper.
        /// </summary>
        public override Retorno Criar(Veiculo objeto)
        {
            return new Retorno(false);
        }

        /// <summary>
        /// Looks for MDF-e documents that carry the vehicle, have an audit row with status 1 and
        /// end their unloading in the given state.
        /// </summary>
        public Retorno VerificaVeiculoEmTransitoMdFe(long codigoVeiculo, string UFDescarregamento)
        {
            long nroMDFe = 0;

            string comandoMDFe = " SELECT MDFE.numero " +
                                "  FROM tb_mdfe MDFE " +
                                "  INNER JOIN tb_mdfe_veiculo VMDFE ON VMDFE.fk_mdfe = MDFE.pk_mdfe " +
                                "  INNER JOIN tb_mdfe_auditoria AMDFE ON AMDFE.fk_mdfe = MDFE.pk_mdfe " +
                                "  WHERE VMDFE.fk_veiculo = " + codigoVeiculo + " " +
                                "  AND AMDFE.status = " + 1 + " " +
                                "  AND MDFE.uf_final_descarregamento = '" + EscaparTexto(UFDescarregamento) + "'";

            ICursor cursorMDFe = ObtenhaComando(comandoMDFe).ObtenhaCursor();

            using (cursorMDFe)
            {
                // When several documents match, the loop keeps the number of the last row
                // returned.
                while (cursorMDFe.Proximo())
                {
                    nroMDFe = cursorMDFe.ObtenhaLongo("numero");
                }
            }
            cursorMDFe.Dispose();

            // Status is true when a document was found, meaning the vehicle is on a matching
            // MDF-e; the message is always built, and with no match it ends in 0.
            return new Retorno(nroMDFe > 0, "Este veículo encontra-se em trânsito ou não encerrado no MDF-e: " + nroMDFe);

        }

        /// <summary>
        /// Always reports failure, so no vehicle is updated through this mapper.
        /// </summary>
        public override Retorno Editar(Veiculo objeto)
        {
            return new Retorno(false);
        }

        /// <summary>
        /// Método que preenche o domínio do problema apartir do cursor
        /// </summary>
        /// <param name="cursor">Cursor com os dados do registro</param>
        protected override Veiculo PreencherDominioProblema(ICursor cursor)
        {
            Veiculo veiculo = new Veiculo();

            veiculo.Codigo = cursor.ObtenhaLongo("codigo");
            veiculo.Descricao = cursor.ObtenhaString("descricao");
            veiculo.Placa = cursor.ObtenhaString("placa"); 
            veiculo.UFPlaca = cursor.ObtenhaString("uf_placa"); 
            // RENAVAM is read from the column spelled renavan.
            veiculo.RENAVAM = cursor.ObtenhaString("renavan"); 
            // Tare, capacities, wheel type and body type are read as integers.
            veiculo.Tara = cursor.ObtenhaInteiro("tara");
            veiculo.CapacidadeKG = cursor.ObtenhaInteiro("capacidade_kg");
            veiculo.CapacidadeM3 = cursor.ObtenhaInteiro("capacidade_m3");
            veiculo.TipoRodado = cursor.ObtenhaInteiro("tipo_rodado"); 
            veiculo.TipoCarroceria = cursor.ObtenhaInteiro("tipo_carroceria"); 

            return veiculo;
        }



    }
}
