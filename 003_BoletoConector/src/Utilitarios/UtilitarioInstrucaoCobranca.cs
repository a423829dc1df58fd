using BoletoConector.Adapters;
using BoletoConector.Enumeradores;
using BoletoNet;

namespace BoletoConector.Utilitarios
{
    /// <summary>
    /// Static helpers that turn one BoletoAdapter into a bank-specific collection instruction; the
    /// public methods pick the bank from CodigoBanco and return null for any bank not listed, so
    /// callers must handle a missing instruction.
    /// </summary>
    public abstract class UtilitarioInstrucaoCobranca
    {
        #region SICOOB

        private static IInstrucao ObterInstrucaoJurosSicoob(BoletoAdapter boleto)
        {
            Instrucao_Sicoob instrucao = new Instrucao_Sicoob(1);
            // The "0,0.00" format always shows two decimals and at least two integer digits, so a
            // rate of 0.5 is written as "00.50" or "00,50" depending on the current culture.
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";

            //referenciamos no boletomodel o Instrucao sicoob para a instrução de cobrar juros.
            return instrucao;
        }

        /// <summary>
        /// Unlike the other banks, the Sicoob protest instruction gets no Descricao or
        /// QuantidadeDias here, and ProtestoDiasUteis is ignored.
        /// </summary>
        private static IInstrucao ObterInstrucaoProtestarSicoob(BoletoAdapter boleto)
        {
            // Only 3, 4, 5, 10, 15 and 20 days map to an instruction with that number; any other
            // value, including zero or negative, falls through to the 3-day instruction.
            switch (boleto.DiasProtesto)
            {
                case 3:
                    return new Instrucao_Sicoob(3);
                case 4:
                    return new Instrucao_Sicoob(4);
                case 5:
                    return new Instrucao_Sicoob(5);
                case 10:
                    return new Instrucao_Sicoob(10);
                case 15:
                    return new Instrucao_Sicoob(15);
                case 20:
                    return new Instrucao_Sicoob(20);
            }

            return new Instrucao_Sicoob(3);
        }

        private static IInstrucao ObterInstrucaoNegativarSicoob(BoletoAdapter boleto)
        {
            // Sicoob negativation is built as an Itaú instruction with code 11, the same object
            // used for Caixa, Bradesco, Santander and Banco do Brasil; only BNP builds its own
            // type.
            Instrucao_Itau instrucao = new Instrucao_Itau(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de negativar, pois a instrução é a mesma BoletoNet.Instrucao_Itau.
            return instrucao;
        }

        #endregion

        #region Banco Itaú
        private static IInstrucao ObterInstrucaoJurosItau(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao = new Instrucao_Itau(44);
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de cobrar juros
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoProtestarItau(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao;
            // ProtestoDiasUteis selects the code: 35 counts business days and 34 counts calendar
            // days; the description wording must match the code chosen.
            if (boleto.ProtestoDiasUteis)
            {
                instrucao = new Instrucao_Itau(35, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar com " + boleto.DiasProtesto.ToString() + " dias úteis a partir do vencimento";
            }
            else
            {
                instrucao = new Instrucao_Itau(34, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar com " + boleto.DiasProtesto.ToString() + " dias corridos a partir do vencimento";
            }

            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de protestar
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoNegativarItau(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao = new Instrucao_Itau(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de negativar, pois a instrução é a mesma BoletoNet.Instrucao_Itau.
            return instrucao;
        }

        #endregion

        #region Banco Caixa

        /// <summary>
        /// Code 998 is a marker only; the Caixa layout takes the real interest code from the
        /// sequence already stored on the boleto.
        /// </summary>
        private static IInstrucao ObterInstrucaoJurosCaixa(BoletoAdapter boleto)
        {
            //a instrução de juros já vem carregada em sequência na propriedade Sequencia por isso informamos 
            //apenas a instrução de código 998 (não implementada em boletonet) para que no BoletoCaixa o Layout seja preenchido 
            //com o coódigo da instrução para a Caixa Econômica Federal com a Sequencia que foi informada em boleto.Sequencia.
            //Mais informações em CaixaEconomica.GeraInstrucoesColecionavel()
            Instrucao_Caixa instrucao = new Instrucao_Caixa(998);
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoProtestarCaixa(BoletoAdapter boleto)
        {
            Instrucao_Caixa instrucao;
            // For Caixa, 82 stands for business days and 81 for calendar days, the same numbers
            // used for Banco do Brasil, Bradesco and BNP.
            if (boleto.ProtestoDiasUteis)
            {
                instrucao = new Instrucao_Caixa(82, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar com " + boleto.DiasProtesto.ToString() + " dias úteis a partir do vencimento";
            }
            else
            {
                instrucao = new Instrucao_Caixa(81, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar com " + boleto.DiasProtesto.ToString() + " dias corridos a partir do vencimento";
            }

            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //apenas como referencia, identificamos no boletomodel com a instrução de código 81 (BoletoProtestarDiasCorridos) para protestar dias corridos ou 
            //82 (BancoDoBrasilNegativarDiasUteis)  para protestar dias úteis, para que no BoletoCaixaEconomica a devida instrução para a Caixa seja informada 
            //com a sequencia que já foi identificada em boleto.Sequencia. Mais informação em CaixaEconomica.FormataBoleto()
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoNegativarCaixa(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao = new Instrucao_Itau(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de negativar, pois a instrução é a mesma BoletoNet.Instrucao_Itau.
            return instrucao;
        }

        #endregion

        #region Bradesco

        private static IInstrucao ObterInstrucaoJurosBradesco(BoletoAdapter boleto)
        {
            Instrucao_Bradesco instrucao = new Instrucao_Bradesco(900);
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";

            //referenciamos no boletomodel o Instrucao do Bradesco para a instrução de cobrar juros.
            return instrucao;
        }

        /// <summary>
        /// Bradesco and BNP protest instructions receive the day count only through the
        /// constructor, because QuantidadeDias is not set afterwards, unlike Itaú, Caixa and Banco
        /// do Brasil.
        /// </summary>
        private static IInstrucao ObterInstrucaoProtestarBradesco(BoletoAdapter boleto)
        {
            Instrucao_Bradesco instrucao;
            if (boleto.ProtestoDiasUteis)
            {
                instrucao = new Instrucao_Bradesco(82, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar " + boleto.DiasProtesto.ToString() + " dias úteis após vencimento";
            }
            else
            {
                instrucao = new Instrucao_Bradesco(81, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar " + boleto.DiasProtesto.ToString() + " dias corridos após vencimento";
            }

            //referenciamos no boletomodel o Instrucao do Bradesco para a instrução de protestar.
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoNegativarBradesco(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao = new Instrucao_Itau(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de negativar, pois a instrução é a mesma BoletoNet.Instrucao_Itau.
            return instrucao;
        }

        #endregion

        #region BNP

        private static IInstrucao ObterInstrucaoJurosBNP(BoletoAdapter boleto)
        {
            Instrucao_BNP instrucao = new Instrucao_BNP(900);
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";

            //referenciamos no boletomodel o Instrucao do BNP para a instrução de cobrar juros.
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoProtestarBNP(BoletoAdapter boleto)
        {
            Instrucao_BNP instrucao;
            if (boleto.ProtestoDiasUteis)
            {
                instrucao = new Instrucao_BNP(82, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar " + boleto.DiasProtesto.ToString() + " dias úteis após vencimento";
            }
            else
            {
                instrucao = new Instrucao_BNP(81, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar " + boleto.DiasProtesto.ToString() + " dias corridos após vencimento";
            }

            //referenciamos no boletomodel o Instrucao do BNP para a instrução de protestar.
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoNegativarBNP(BoletoAdapter boleto)
        {
            Instrucao_BNP instrucao = new Instrucao_BNP(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do BNP para a instrução de negativar.
            return instrucao;
        }

        #endregion

        #region Santander

        /// <summary>
        /// Santander interest uses code 98, while Bradesco and BNP use 900, Itaú uses 44, and
        /// Sicoob and Banco do Brasil use 1.
        /// </summary>
        private static IInstrucao ObterInstrucaoJurosSantander(BoletoAdapter boleto)
        {
            Instrucao_Santander instrucao = new Instrucao_Santander(98);
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";

            //referenciamos no boletomodel o Instrucao do Santander para a instrução de cobrar juros.
            return instrucao;
        }

        /// <summary>
        /// Santander always uses code 6 and always describes the delay as business days, whatever
        /// ProtestoDiasUteis holds.
        /// </summary>
        private static IInstrucao ObterInstrucaoProtestarSantander(BoletoAdapter boleto)
        {
            Instrucao_Santander instrucao = new Instrucao_Santander(6);
            instrucao.QuantidadeDias = boleto.DiasProtesto;
            instrucao.Descricao = "Protestar " + boleto.DiasProtesto.ToString() + " dias úteis após vencimento";

            //referenciamos no boletomodel o Instrucao do Santander para a instrução de protestar.
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoNegativarSantander(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao = new Instrucao_Itau(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do ITAÚ para a instrução de negativar, pois a instrução é a mesma BoletoNet.Instrucao_Itau.
            return instrucao;
        }

        #endregion

        #region Banco do Brasil 

        private static IInstrucao ObterInstrucaoJurosBancoDoBrasil(BoletoAdapter boleto)
        {
            Instrucao_BancoBrasil instrucao = new Instrucao_BancoBrasil(1);
            instrucao.Descricao = "Após o vencimento cobrar juros de " + string.Format("{0:0,0.00}", boleto.Juros) + "% ao dia";

            //referenciamos no boletomodel o Instrucao do BANCO DO BRASIL para a instrução de cobrar juros.
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoProtestarBancoDoBrasil(BoletoAdapter boleto)
        {
            Instrucao_BancoBrasil instrucao;
            if (boleto.ProtestoDiasUteis)
            {
                instrucao = new Instrucao_BancoBrasil(82, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar com " + boleto.DiasProtesto.ToString() + " dias úteis a partir do vencimento";
            }
            else
            {
                instrucao = new Instrucao_BancoBrasil(81, boleto.DiasProtesto);
                instrucao.Descricao = "Protestar com " + boleto.DiasProtesto.ToString() + " dias corridos a partir do vencimento";
            }

            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do BANCO DO BRASIL para a instrução de protestar.
            return instrucao;
        }

        private static IInstrucao ObterInstrucaoNegativarBancoDoBrasil(BoletoAdapter boleto)
        {
            Instrucao_Itau instrucao = new Instrucao_Itau(11, boleto.DiasProtesto);

            instrucao.Descricao = "Negativar após " + boleto.DiasProtesto.ToString() + " dias a partir do vencimento";
            instrucao.QuantidadeDias = boleto.DiasProtesto;

            //referenciamos no boletomodel o Instrucao do Itau para a instrução de negativar, pois a instrução é a mesma BoletoNet.Instrucao_Itau.
            return instrucao;
        }

        #endregion

        #region Obter intruções mediante a situação e o banco.

        /// <summary>
        /// Método usado no Envio para montar a instrução de MULTA para qualquer banco que utilize de instrução 2 para MULTAR
        /// o cliente após o vencimento
        /// </summary>
        /// <param name="boleto">Dados do boleto</param>
        /// <returns>Instrução montada</returns>
        public static IInstrucao ObterInstrucaoMulta(BoletoAdapter boleto)
        {
            // The generic Instrucao is keyed only by bank code, so the same fine instruction is
            // built for every bank, including ones with no case in the switches below.
            Instrucao instrucao = new Instrucao(boleto.CodigoBanco);
            instrucao.Descricao = "Após o vencimento cobrar multa de " + string.Format("{0:0,0.00}", boleto.Multa) + "%";

            //para a instrução de multar, referenciamos o Instrucao do banco apenas para evitar que a baixa seja com problemas (Ex: Itaú => c.º db 025 Instrução / Alegação Inválida), 
            //já que para a mesma, o banco não informa LiquidarAposBaixa = S em suas configurações.

            //OBS: não usamos BoletoNet.Instrucao_Santander pois multar é outra instrução e não a de baixar/devolver, como usado nos outros bancos.
            return instrucao;
        }

        /// <summary>
        /// Método usado no Envio para montar a instrução de JUROS para qualquer banco.
        /// </summary>
        /// <param name="boleto">Dados do boleto</param>
        /// <returns>Instrução montada</returns>
        public static IInstrucao ObterInstrucaoJuros(BoletoAdapter boleto)
        {
            // CodigoBanco is cast straight to EBanco, so an unlisted code reaches default and
            // returns null instead of throwing.
            switch ((EBanco)boleto.CodigoBanco)
            {
                case EBanco.Sicoob:
                    return ObterInstrucaoJurosSicoob(boleto);
                case EBanco.Itau:
                    return ObterInstrucaoJurosItau(boleto);
                case EBanco.CaixaEconomica:
                    return ObterInstrucaoJurosCaixa(boleto);
                case EBanco.Bradesco:
                    return ObterInstrucaoJurosBradesco(boleto);
                case EBanco.BancoDoBrasil:
                    return ObterInstrucaoJurosBancoDoBrasil(boleto);
                case EBanco.Santander:
                    return ObterInstrucaoJurosSantander(boleto);
                case EBanco.BNP:
                    return ObterInstrucaoJurosBNP(boleto);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Método usado no Envio para montar a instrução de DESCONTO para qualquer banco que utilize da instrução 2 para 
        /// conceder um DESCONTO ao cliente no vencimento ou solicitação
        /// </summary>
        /// <param name="boleto">Dados do boleto</param>
        /// <returns>Instrução montada</returns>
        public static IInstrucao ObterInstrucaoDesconto(BoletoAdapter boleto)
        {
            Instrucao instrucao = new Instrucao(boleto.CodigoBanco);
            // The percentage in Desconto becomes a currency amount here: a ValorDocumento of
            // 200.00 with a Desconto of 5 gives "R$10,00" (separators depend on the culture).
            instrucao.Descricao = "Dar desconto de R$" + string.Format("{0:0,0.00}", ((boleto.ValorDocumento * (boleto.Desconto) / 100))) + " até a data do vencimento";

            //para a instrução de desconto, referenciamos o Instrucao do banco apenas para evitar que a baixa seja com problemas (Ex: Itaú => c.º db 025 Instrução / Alegação Inválida), 
            //já que para a mesma, o banco não informa LiquidarAposBaixa = S em suas configurações.

            //OBS: não usamos BoletoNet.Instrucao_Santander pois dar desconto é outra instrução e não a de baixar/devolver, como usado nos outros bancos.
            return instrucao;
        }

        /// <summary>
        /// Método usado no Envio para montar a instrução de PROTESTO para o banco de acordo com a instrução de PROTESTO informada do mesmo
        /// </summary>
        /// <param name="boleto">Dados do boleto</param>
        /// <returns>Intrução montada</returns>
        public static IInstrucao ObterInstrucaoProtestar(BoletoAdapter boleto)
        {
            switch ((EBanco)boleto.CodigoBanco)
            {
                case EBanco.Sicoob:
                    return ObterInstrucaoProtestarSicoob(boleto);
                case EBanco.Itau:
                    return ObterInstrucaoProtestarItau(boleto);
                case EBanco.CaixaEconomica:
                    return ObterInstrucaoProtestarCaixa(boleto);
                case EBanco.Bradesco:
                    return ObterInstrucaoProtestarBradesco(boleto);
                case EBanco.BancoDoBrasil:
                    return ObterInstrucaoProtestarBancoDoBrasil(boleto);
                case EBanco.Santander:
                    return ObterInstrucaoProtestarSantander(boleto);
                case EBanco.BNP:
                    return ObterInstrucaoProtestarBNP(boleto);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Método usado no Envio para montar a instrução de NEGATIVAÇÃO para o banco de acordo com a instrução de NEGATIVAÇÃO informada do mesmo
        /// </summary>
        /// <param name="boleto">Dados do boleto usado na montagem</param>
        /// <returns>Instrução montada</returns>
        public static IInstrucao ObterInstrucaoNegativar(BoletoAdapter boleto)
        {
            switch ((EBanco)boleto.CodigoBanco)
            {
                case EBanco.Sicoob:
                    return ObterInstrucaoNegativarSicoob(boleto);
                case EBanco.Itau:
                    return ObterInstrucaoNegativarItau(boleto);
                case EBanco.CaixaEconomica:
                    return ObterInstrucaoNegativarCaixa(boleto);
                case EBanco.Bradesco:
                    return ObterInstrucaoNegativarBradesco(boleto);
                case EBanco.BancoDoBrasil:
                    return ObterInstrucaoNegativarBancoDoBrasil(boleto);
                case EBanco.Santander:
                    return ObterInstrucaoNegativarSantander(boleto);
                case EBanco.BNP:
                    return ObterInstrucaoNegativarBNP(boleto);
                default:
                    return null;
            }
        }

        #endregion
    }
}
