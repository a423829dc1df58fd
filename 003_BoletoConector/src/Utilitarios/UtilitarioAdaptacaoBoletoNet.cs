/*
 * Converts the program's own adapter objects (a boleto with its beneficiary, payer, wallet and
 * messages) into BoletoNet library objects. ObterBoletoNet is the central path: it fills a
 * BoletoNet Boleto field by field and calls the private helpers to build the wallet, bank account,
 * cedente, sacado, demonstrative group and collection instructions. ObterBoletosNet runs a list
 * through it, and ObterCedentePreenchido is public so a cedente can also be built on its own.
 * Bank-specific choices come from casting the bank code to EBanco. Several steps use int.Parse,
 * long.Parse or decimal.Parse, and nothing here catches their exceptions, so bad input ends the
 * whole conversion.
 */
using BoletoConector.Adapters;
using BoletoNet;
using BoletoConector.Enumeradores;
using JalteTia.Utilitarios;
using System.Collections.Generic;

namespace BoletoConector.Utilitarios
{
    public abstract class UtilitarioAdaptacaoBoletoNet
    {        
        /// <summary>
        /// Picks the text form of the wallet stored in Boleto.Carteira. Sicoob, Itau, Santander and
        /// Sicredi use NumeroCarteira. CaixaEconomica and every other code use Codigo, and that
        /// includes bank codes with no EBanco member, because casting an int to an enum does not
        /// throw.
        /// </summary>
        private static string ObterCarteira(int codigoBanco, Carteira carteira)
        {
            switch ((EBanco)codigoBanco)
            {
                case EBanco.Sicoob:
                    return carteira.NumeroCarteira.ToString();
                case EBanco.CaixaEconomica:
                    return carteira.Codigo;
                case EBanco.Itau:
                    return carteira.NumeroCarteira.ToString();
                case EBanco.Santander:
                    return carteira.NumeroCarteira.ToString();
                case EBanco.Sicredi:
                    return carteira.NumeroCarteira.ToString();
                default:
                    return carteira.Codigo;
            }
        }

        /// <summary>
        /// Copies the adapter's number, code and description into a new Carteira for the given
        /// bank. In ObterBoletoNet its result feeds straight into the string overload above.
        /// </summary>
        private static Carteira ObterCarteira(CarteiraAdapter carteiraAdapter, int codigoBanco)
        {
            var carteira = new Carteira(codigoBanco);
            carteira.NumeroCarteira = carteiraAdapter.Numero;
            carteira.Codigo = carteiraAdapter.Codigo;            
            carteira.Descricao = carteiraAdapter.Descricao;
            return carteira;
        }

        /// <summary>
        /// Converts the beneficiary's agency, account and their check digits to strings for the
        /// cedente's ContaBancaria; the operation code is copied unchanged.
        /// </summary>
        private static ContaBancaria ObterContaCorrente(BeneficiarioAdapter beneficiario)
        {
            var contaCorrente = new ContaBancaria();
            contaCorrente.Agencia = beneficiario.CodigoAgencia.ToString();
            contaCorrente.DigitoAgencia = beneficiario.DvAgencia.ToString();
            contaCorrente.Conta = beneficiario.NumeroContaCorrente.ToString();
            contaCorrente.DigitoConta = beneficiario.DvContaCorrente.ToString();
            contaCorrente.OperacaConta = beneficiario.OperacaoConta;
            return contaCorrente;
        }

        /// <summary>
        /// Reads only Beneficiario, Carteira, VariacaoCarteira and CodigoBanco from the boleto.
        /// This matters because GerarRemessa calls it with a partly filled BoletoAdapter that
        /// carries just those fields.
        /// </summary>
        public static Cedente ObterCedentePreenchido(BoletoAdapter boleto)
        {
            var cedente = new Cedente();            
            cedente.ContaBancaria = ObterContaCorrente(boleto.Beneficiario);

            // Left-pads the beneficiary code with zeros: 5 digits for bank code 341 and 6 for any
            // other bank. For example, 123 becomes "00123" or "000123". PadLeft never truncates,
            // so longer codes pass through unchanged.
            if (341 == boleto.CodigoBanco)
                cedente.Codigo = boleto.Beneficiario.CodigoBeneficiario.ToString().PadLeft(5, '0');
            else
                cedente.Codigo = boleto.Beneficiario.CodigoBeneficiario.ToString().PadLeft(6, '0');

            // DigitoCedente is set only when the check digit passes the numeric test; otherwise it
            // keeps its default value.
            if (UtilitarioNumerico.IsNumeric(boleto.Beneficiario.DvBeneficiario))
            {
                cedente.DigitoCedente = int.Parse(boleto.Beneficiario.DvBeneficiario);
            }            
            cedente.CPFCNPJ = boleto.Beneficiario.CpfCnpj.ToString();
            cedente.CodigoTransmissao = boleto.Beneficiario.CodigoTransmissao;
            cedente.Carteira = boleto.Carteira.Numero.ToString();
            cedente.VariacaoCarteira = boleto.VariacaoCarteira;
            cedente.Nome = boleto.Beneficiario.Nome;
            cedente.Endereco = new Endereco();
            cedente.Endereco.CEP = boleto.Beneficiario.Endereco.Cep;
            cedente.Endereco.End = boleto.Beneficiario.Endereco.Logradouro;
            cedente.Endereco.Bairro = boleto.Beneficiario.Endereco.Bairro;
            cedente.Endereco.Cidade = boleto.Beneficiario.Endereco.Cidade;
            cedente.Endereco.UF = boleto.Beneficiario.Endereco.Uf;
            cedente.Endereco.Numero = boleto.Beneficiario.Endereco.Numero;
            cedente.Endereco.Complemento = boleto.Beneficiario.Endereco.Complemento;
            
            // Only BancoDoBrasil and Sicoob get a Convenio, parsed from the beneficiary code with
            // long.Parse. A non-numeric code throws a FormatException here.
            if ((int)EBanco.BancoDoBrasil == boleto.CodigoBanco || boleto.CodigoBanco == (int)EBanco.Sicoob)
                cedente.Convenio = long.Parse(boleto.Beneficiario.CodigoBeneficiario);
            
            return cedente;            
        }

        /// <summary>
        /// Street and neighbourhood go through RemoverCaracteresEspeciais; every other payer field
        /// is copied unchanged.
        /// </summary>
        private static Sacado ObterSacadoPreenchido(PagadorAdapter pagador)
        {
            var sacado = new Sacado();
            var utilitarioTexto = new UtilitarioTexto();

            sacado.Nome = pagador.Nome;
            sacado.CPFCNPJ = pagador.CpfCnpj;
            sacado.Endereco.CEP = pagador.Endereco.Cep;
            
            sacado.Endereco.End = UtilitarioTexto.RemoverCaracteresEspeciais(pagador.Endereco.Logradouro);            
            sacado.Endereco.Bairro = UtilitarioTexto.RemoverCaracteresEspeciais(pagador.Endereco.Bairro);

            sacado.Endereco.Cidade = pagador.Endereco.Cidade;
            sacado.Endereco.UF = pagador.Endereco.Uf;
            sacado.Endereco.Numero = pagador.Endereco.Numero;
            sacado.Endereco.Complemento = pagador.Endereco.Complemento;            
            sacado.Endereco.Email = pagador.Email;

            return sacado;
        }

        /// <summary>
        /// Produces one group with one item per message, in list order. An empty list gives an
        /// empty group. Each Valor is turned into text and parsed back to decimal, so its string
        /// form must parse under the current culture.
        /// </summary>
        private static DemonstrativoValoresBoleto.GrupoDemonstrativo ObterDemonstrativoPreenchido(List<MensagemAdapter> mensagens)
        {
            var grupoDemonstrativo = new DemonstrativoValoresBoleto.GrupoDemonstrativo();

            foreach (var item in mensagens)
            {
                RelatorioValoresBoleto.ItemDemonstrativo itemDemonstrativo = new RelatorioValoresBoleto.ItemDemonstrativo();
                itemDemonstrativo.Descricao = item.Mensagem;
                itemDemonstrativo.Referencia = item.Referencia;
                itemDemonstrativo.Valor = decimal.Parse(item.Valor.ToString());
                grupoDemonstrativo.Itens.Add(itemDemonstrativo);
            }

            return grupoDemonstrativo;
        } 

        /// <summary>
        /// Adds instructions in a fixed order: fine, interest, discount, protest, negative listing.
        /// Each one is added only when its trigger value is positive and the
        /// UtilitarioInstrucaoCobranca helper returns a non-null instruction.
        /// </summary>
        private static Instrucoes ObterInstrucoesPreenchidas(BoletoAdapter boleto)
        {
            var instrucaoCobranca = new Instrucoes();                       
            
            if (boleto.Multa > 0)
            {
                var multa = UtilitarioInstrucaoCobranca.ObterInstrucaoMulta(boleto);
                if (null != multa)
                    instrucaoCobranca.Add(multa);
            }
            
            if (boleto.Juros > 0)
            {
                var juros = UtilitarioInstrucaoCobranca.ObterInstrucaoJuros(boleto);
                if (null != juros)
                    instrucaoCobranca.Add(juros);
            }
            
            if (boleto.Desconto > 0)
            {
                var desconto = UtilitarioInstrucaoCobranca.ObterInstrucaoDesconto(boleto);
                if (null != desconto)
                    instrucaoCobranca.Add(desconto);
            }

            // int.Parse(CodigoProtesto) is the first operand of the &&, so it runs even when
            // DiasProtesto is 0. A non-numeric protest code therefore throws here even when no
            // protest is wanted.
            if (UtilitarioBanco.VerificarSeECodigoProtestar(boleto.CodigoBanco, int.Parse(boleto.CodigoProtesto)) 
            && boleto.DiasProtesto > 0)
            {
                var protestar = UtilitarioInstrucaoCobranca.ObterInstrucaoProtestar(boleto);
                if (null != protestar)
                    instrucaoCobranca.Add(protestar);
            }

            if (UtilitarioBanco.VerificarSeECodigoNegativar(boleto.CodigoBanco, int.Parse(boleto.CodigoProtesto)) 
            && boleto.DiasProtesto > 0)
            {
                var negativar = UtilitarioInstrucaoCobranca.ObterInstrucaoNegativar(boleto);
                if (null != negativar)
                    instrucaoCobranca.Add(negativar);
            }

            return instrucaoCobranca;
        }             

        /// <summary>
        /// Each BoletoAdapter becomes one BoletoNet Boleto, with the cedente and sacado built by
        /// the helpers above and the instructions and demonstrative attached near the end.
        /// </summary>
        public static Boleto ObterBoletoNet(BoletoAdapter boleto)
        {
            var bol = new BoletoNet.Boleto();            
            bol.NumeroControle = boleto.NumeroControle.ToString();
            bol.Banco = new Banco(boleto.CodigoBanco);            
            bol.NumeroDocumento = boleto.NumeroDocumento;            
            bol.NossoNumero = UtilitarioBanco.ObterSequenciaNossoNumero(boleto);
            // The wallet takes three steps: UtilitarioBanco finds the wallet adapter for the bank
            // and number, the private overload turns it into a Carteira, and the other overload
            // reduces that to the bank-specific string.
            var carteiraAdapter = UtilitarioBanco.ObterCarteira(boleto.CodigoBanco, boleto.Carteira.Numero);
            bol.Carteira = ObterCarteira(boleto.CodigoBanco, ObterCarteira(carteiraAdapter, boleto.CodigoBanco));
            bol.ContaBancaria.Agencia = boleto.Beneficiario.CodigoAgencia;
            bol.ContaBancaria.Conta = boleto.Beneficiario.NumeroContaCorrente;
            bol.VariacaoCarteira = boleto.VariacaoCarteira;
            bol.DataDocumento = boleto.DataDocumento;
            bol.DataVencimento = boleto.DataVencimento;
            bol.DataProcessamento = boleto.DataProcessamento;
            bol.Cedente = ObterCedentePreenchido(boleto);
            bol.Sacado = ObterSacadoPreenchido(boleto.Pagador);            

            // For CaixaEconomica only, a fixed contact instruction with <br> separators is added
            // to the sacado's instructions, and QuantidadeMoeda is set to 0.
            if(boleto.CodigoBanco == (int)EBanco.CaixaEconomica)
            {
                Instrucao instrucao = new Instrucao((int)EBanco.CaixaEconomica);
                instrucao.Descricao = "SAC CAIXA: 0800 726 0101(informações, reclamações, sugestões e elogios) <br>";
                instrucao.Descricao += "Para pessoas com deficiência auditiva ou de fala: 0800 726 2492 <br>";
                instrucao.Descricao += "Ouvidoria: 0800 725 7474 <br>";
                instrucao.Descricao += "caixa.gov.br";
                bol.Sacado.Instrucoes.Add(instrucao);
                bol.QuantidadeMoeda = 0;
            }
            bol.LocalPagamento = boleto.LocalPagamento;
            // Moeda is stored as text in the adapter and must be a numeric string here.
            bol.Moeda = int.Parse(boleto.Moeda);            
            bol.EspecieDocumento = new EspecieDocumento(boleto.CodigoBanco, UtilitarioBanco.ObterCodigoEspecieDocumento(boleto.CodigoBanco, boleto.Especie));
            bol.Aceite = boleto.Aceite;
            bol.TipoModalidade = "01";
            bol.NumeroParcela = 1;
            bol.CodigoBarra.Codigo = boleto.CodigoBarra;
            bol.CodigoBarra.LinhaDigitavel = boleto.LinhaDigitavel;
            bol.ValorBoleto = decimal.Parse(boleto.ValorDocumento.ToString());            
            // JurosMora is a money amount derived from the percentage: a value of 200 at 2 gives
            // 200 * 2 / 100 = 4.
            bol.CodJurosMora = "1";
            bol.PercJurosMora = decimal.Parse(boleto.Juros.ToString());
            bol.JurosMora = bol.ValorBoleto * bol.PercJurosMora / 100;
            bol.PercMulta = decimal.Parse(boleto.Multa.ToString());
            
            // Desconto is treated as a percentage of the document value and applies up to the due
            // date. For example, 150 with a desconto of 10 gives a ValorDesconto of 15.
            if(boleto.Desconto > 0)
            {
                bol.ValorDesconto = (decimal)((boleto.ValorDocumento*boleto.Desconto)/100);
                bol.DataDesconto = boleto.DataVencimento;
            }
            
            bol.Alterado = boleto.Alterado;
            bol.EmRemessa = boleto.EmRemessa;
            // Exactly one demonstrative group is appended, holding all of the boleto's messages.
            bol.Demonstrativos.Add(ObterDemonstrativoPreenchido(boleto.Mensagens));
            bol.Instrucoes = ObterInstrucoesPreenchidas(boleto);
            bol.NumeroDias = boleto.DiasProtesto.ToString();
            bol.CodigoProtesto = boleto.CodigoProtesto;
            bol.ModalidadeCobranca = boleto.ModalidadeCobranca;
            return bol;
        }

        /// <summary>
        /// Converts in list order. An exception on any item propagates, so no partial list is
        /// returned.
        /// </summary>
        public static List<Boleto> ObterBoletosNet(List<BoletoAdapter> boletos)
        {            
            var retorno = new List<Boleto>();
            
            foreach (var item in boletos)
            {
                retorno.Add(ObterBoletoNet(item));                
            }

            return retorno;
        }
    }
}
