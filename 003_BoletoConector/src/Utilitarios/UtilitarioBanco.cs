/*
 * Translates a numeric bank code into the BoletoNet catalogs for that bank and returns them as the
 * connector's adapter types. The int is cast to EBanco and a switch picks the bank-specific
 * BoletoNet class: its wallets, document kinds and protest codes. The private converters then copy
 * each item into an adapter in the same order. Single-item lookups build the full list first and
 * then search it with LINQ First. The protest-code checks forward the question to a new instance
 * of the bank's protest-code class. No state is kept between calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using BoletoConector.Adapters;
using BoletoConector.Enumeradores;
using BoletoNet;

#endregion

namespace BoletoConector.Utilitarios
{
    /// <summary>
    /// Abstract and made only of static members, so it is used through the type name and never
    /// instantiated; every method takes the bank code as an int and casts it to EBanco, so an
    /// unmatched number simply falls to each switch's default path.
    /// </summary>
    public abstract class UtilitarioBanco
    {

        #region METODOS

        #region CONVERTER DADOS


        /// <summary>
        /// Copies number, code and description from each BoletoNet wallet into a new
        /// CarteiraAdapter, keeping the source order; an empty input yields an empty list.
        /// </summary>
        private static List<CarteiraAdapter> ConverterCarteirasNetParaAdapter(List<ICarteira> carteiras)
        {
            var lstRetorno = new List<CarteiraAdapter>();
            foreach (ICarteira c in carteiras)
            {
                var carteira = new CarteiraAdapter();
                carteira.Numero = c.NumeroCarteira;
                carteira.Codigo = c.Codigo;
                carteira.Descricao = c.Descricao;
                lstRetorno.Add(carteira);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Builds one EspecieDocumentoAdapter per BoletoNet document kind, carrying code,
        /// abbreviation and kind name across unchanged.
        /// </summary>
        private static List<EspecieDocumentoAdapter> ConverterEspecieNetParaAdapter(List<IEspecieDocumento> especies)
        {
            var lstRetorno = new List<EspecieDocumentoAdapter>();
            foreach (IEspecieDocumento e in especies)
            {
                var especieAdapter = new EspecieDocumentoAdapter();
                especieAdapter.Codigo = e.Codigo;
                especieAdapter.Sigla = e.Sigla;
                especieAdapter.Especie = e.Especie;
                lstRetorno.Add(especieAdapter);
            }
            return lstRetorno;
        }

        /// <summary>
        /// The protest code is turned into text here, so later lookups by code must compare against
        /// the ToString form, not a padded one.
        /// </summary>
        private static List<CodigoProtestoAdapter> ConverterCodigoProtestoNetParaAdapter(
            List<ICodigoProtesto> codigosProtesto)
        {
            var lstRetorno = new List<CodigoProtestoAdapter>();
            foreach (ICodigoProtesto cp in codigosProtesto)
            {
                var codigo = new CodigoProtestoAdapter();
                codigo.Codigo = cp.Codigo.ToString();
                codigo.Descricao = cp.Descricao;
                lstRetorno.Add(codigo);

            }

            return lstRetorno;
        }

        #endregion

        /// <summary>
        /// Banco do Brasil gets six modalities numbered 0 to 5; every other code, including unknown
        /// ones, gets just the single entry 0, so the list is never empty.
        /// </summary>
        public static List<ModalidadeCobrancaAdapter> ObterModalidadeCobranca(int CodigoBanco)
        {
            List<ModalidadeCobrancaAdapter> lstRetorno = new List<ModalidadeCobrancaAdapter>();
            switch ((EBanco)CodigoBanco)
            {
                case EBanco.BancoDoBrasil:
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(0,"Cobrança Padrão"));
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(1, "Cobrança Simples"));
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(2, "Cobrança Vinculada"));
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(3, "Cobrança Caucionada"));
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(4, "Cobrança Descontada"));
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(5, "Cobrança Vendor"));
                    break;
                default:
                    lstRetorno.Add(new ModalidadeCobrancaAdapter(0, "Cobrança Padrão"));
                    break;
            }
            return lstRetorno;
        }


        #region CARTEIRAS

        /// <summary>
        /// Returns null for any bank code without a case below, so callers must check before using
        /// the list.
        /// </summary>
        public static List<CarteiraAdapter> ObterCarteiras(int codigoBanco)
        {
            switch ((EBanco) codigoBanco)
            {
                case EBanco.CaixaEconomica:
                    return ConverterCarteirasNetParaAdapter(Carteira_Caixa.CarregaTodas());
                case EBanco.BancoDoBrasil:
                    return ConverterCarteirasNetParaAdapter(Carteira_BancoBrasil.CarregaTodas());
                case EBanco.Itau:
                    return ConverterCarteirasNetParaAdapter(Carteira_Itau.CarregaTodas());
				case EBanco.Santander:
					return ConverterCarteirasNetParaAdapter(Carteira_Santander.CarregaTodas());
                case EBanco.Sicoob:
                    return ConverterCarteirasNetParaAdapter(Carteira_Sicoob.CarregaTodas());
                case EBanco.Bradesco:
                    return ConverterCarteirasNetParaAdapter(Carteira_Bradesco.CarregaTodas());
                case EBanco.BNP:
                    return ConverterCarteirasNetParaAdapter(Carteira_BNP.CarregaTodas());
                case EBanco.Sicredi:
                    return ConverterCarteirasNetParaAdapter(Carteira_Sicredi.CarregaTodas());
            }
            return null;
        }

        /// <summary>
        /// Any failure, including First finding no wallet with that number, is caught and turned
        /// into null, so null means either an unsupported bank or an unknown wallet.
        /// </summary>
        public static CarteiraAdapter ObterCarteira(int codigoBanco, int numeroCarteira)
        {
            List<CarteiraAdapter> lstCarteiras;
            try
            {
                lstCarteiras = ObterCarteiras(codigoBanco);

                // The list is rebuilt for the search rather than reusing lstCarteiras; both calls
                // go through the same switch and converter.
                if (lstCarteiras != null)
                {
                    return
                        ObterCarteiras(codigoBanco)
                            .First(c => c.Numero == numeroCarteira);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region ESPECIE DOCUMENTO

        /// <summary>
        /// Mirrors ObterCarteiras: the same eight banks are mapped, and any other code yields null.
        /// </summary>
        public static List<EspecieDocumentoAdapter> ObterEspeciesDocumento(int codigoBanco)
        {
            switch ((EBanco) codigoBanco)
            {
                case EBanco.CaixaEconomica:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_Caixa.CarregaTodas());
                case EBanco.BancoDoBrasil:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_BancoBrasil.CarregaTodas());
                case EBanco.Itau:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_Itau.CarregaTodas());
				case EBanco.Santander:
					return ConverterEspecieNetParaAdapter(EspecieDocumento_Santander.CarregaTodas());
                case EBanco.Sicoob:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_Sicoob.CarregaTodas());
                case EBanco.Bradesco:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_Bradesco.CarregaTodas());
                case EBanco.BNP:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_BNP.CarregaTodas());
                case EBanco.Sicredi:
                    return ConverterEspecieNetParaAdapter(EspecieDocumento_Sicredi.CarregaTodas());
            }
            return null;
        }

        /// <summary>
        /// Unlike the wallet lookup there is no catch here: an unsupported bank gives null, but a
        /// supported bank with no kind for this abbreviation makes First throw
        /// InvalidOperationException.
        /// </summary>
        public static EspecieDocumentoAdapter ObterEspecieDocumento(int codigoBanco, string sigla)
        {
            List<EspecieDocumentoAdapter> lstReetorno = ObterEspeciesDocumento(codigoBanco);
            if (lstReetorno != null)
                return
                    lstReetorno.First(e => e.Sigla == sigla);
            else
                return null;
        }

        /// <summary>
        /// A code of 0 is treated as 1 before matching.
        /// </summary>
        public static EspecieDocumentoAdapter ObterEspecieDocumento(int codigoBanco, int codigo)
        {
            if (codigo == 0) codigo = 1;
            // For these two banks the stored codes are compared as two-digit text, e.g. 2 becomes
            // "02"; for the rest the plain text "2" is used.
            if (codigoBanco == (int)EBanco.Sicoob || codigoBanco == (int)EBanco.BancoDoBrasil) // banco do brasil e sicoob
            { 
                return
                ObterEspeciesDocumento(codigoBanco).First(e => e.Codigo == codigo.ToString().PadLeft(2, '0'));
            }

            // No catch: First throws when no document kind carries this code.
            return
            ObterEspeciesDocumento(codigoBanco).First(e => e.Codigo == codigo.ToString());
        }

        /// <summary>
        /// Depends on ObterEspecieDocumento finding a match, since Codigo is read straight from its
        /// result.
        /// </summary>
        public static string ObterCodigoEspecieDocumento(int codigoBanco, string sigla)
        {
            EspecieDocumentoAdapter retorno = ObterEspecieDocumento(codigoBanco, sigla);
            return retorno.Codigo;
        }

        #endregion

        /// <summary>
        /// Only Sicoob has a fixed set of protest day counts (3, 4, 5, 10, 15 and 20). The other
        /// listed banks and any unknown code return the same empty list, so the result is never
        /// null.
        /// </summary>
        public static List<int> ObterDiasProtesto(int codigoBanco)
        {
            var ret = new List<int>();

            switch ((EBanco)codigoBanco)
            {
                case EBanco.Sicoob:
                    ret.Add(3);
                    ret.Add(4);
                    ret.Add(5);
                    ret.Add(10);
                    ret.Add(15);
                    ret.Add(20);
                    return ret;

                case EBanco.BancoDoBrasil:
                    
                    return ret;

                case EBanco.Bradesco:

                    return ret;

                case EBanco.Itau:
                    
                    return ret;

				case EBanco.CaixaEconomica:
					
                    return ret;

            }

            return ret;
        }

        /// <summary>
        /// Formats the boleto's sequence number in the layout the bank expects.
        /// </summary>
        public static string ObterSequenciaNossoNumero(BoletoAdapter boleto)
        {
            switch ((EBanco) boleto.CodigoBanco)
            {
                // Caixa prefixes the wallet number to a 15-digit zero-padded sequence, e.g. wallet
                // 14 and sequence 123 give "14" + "000000000000123".
                case EBanco.CaixaEconomica:
                    var nn = boleto.Carteira.Numero.ToString();
                    // PadLeft only pads; a sequence already longer than 15 digits is kept whole.
                    nn += boleto.SequenciaNossoNumero.ToString().PadLeft(15, '0');
                    return nn;

                case EBanco.Sicoob:
                    return boleto.SequenciaNossoNumero.ToString();

                // Itaú pads to eight digits, so 4567 becomes "00004567".
                case EBanco.Itau:
                    return boleto.SequenciaNossoNumero.ToString().PadLeft(8, '0');
            }

            // Sicoob and every unlisted bank get the sequence as plain unpadded text.
            return boleto.SequenciaNossoNumero.ToString();
        }

        #region CODIGOS PROTESTO

        /// <summary>
        /// Unlisted banks fall back to the default BoletoNet protest table instead of returning
        /// null.
        /// </summary>
        public static List<CodigoProtestoAdapter> ObterCodigosProtesto(int codigoBanco)
        {
            switch ((EBanco) codigoBanco)
            {
                case EBanco.BancoDoBrasil:
                    return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoBrasil.CarregaTodas());
                case EBanco.Santander:
                    return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoSantander.CarregaTodas());
                case EBanco.CaixaEconomica:
                    return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoCaixa.CarregaTodas());
                case EBanco.Itau:
                    return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoItau.CarregaTodas());
                case EBanco.Bradesco:
                    return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoBradesco.CarregaTodas());
                case EBanco.BNP:
                    return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoBNP.CarregaTodas());
            }
            return ConverterCodigoProtestoNetParaAdapter(CodigoProtesto_BancoPadrao.CarregaTodas());
        }

        /// <summary>
        /// The match compares codigoProtesto.ToString() with the text stored by the converter, so 1
        /// matches only "1". Any exception, including First finding no match, becomes null.
        /// </summary>
        public static CodigoProtestoAdapter ObterCodigoProtesto(int codigoBanco, int codigoProtesto)
        {
            List<CodigoProtestoAdapter> lstCodigoProtesto;
            try
            {

                lstCodigoProtesto = ObterCodigosProtesto(codigoBanco);

                if (lstCodigoProtesto != null)
                {
                    return
                        ObterCodigosProtesto(codigoBanco)
                            .First(c => c.Codigo == codigoProtesto.ToString());
                }
                else
                {
                    return null;
                }

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Asks the bank's own protest-code class whether the code means "do not protest". Each
        /// call creates a new instance. BNP is not a case here even though ObterCodigosProtesto
        /// maps it, so BNP and all other unlisted banks use the default class.
        /// </summary>
        public static bool VerificarSeECodigoNaoProtestar(int codigoBanco, int codigoProtesto)
        {
            try
            {

                switch ((EBanco)codigoBanco)
                {
                    case EBanco.BancoDoBrasil:
                        return ((new CodigoProtesto_BancoBrasil()).VerificarSeECodigoNaoProtestar(codigoProtesto));
                    case EBanco.Santander:
                        return ((new CodigoProtesto_BancoSantander()).VerificarSeECodigoNaoProtestar(codigoProtesto));
                    case EBanco.CaixaEconomica:
                        return ((new CodigoProtesto_BancoCaixa()).VerificarSeECodigoNaoProtestar(codigoProtesto));
                    case EBanco.Itau:
                        return ((new CodigoProtesto_BancoItau()).VerificarSeECodigoNaoProtestar(codigoProtesto));
                    case EBanco.Bradesco:
                        return ((new CodigoProtesto_BancoBradesco()).VerificarSeECodigoNaoProtestar(codigoProtesto));
                }
                return ((new CodigoProtesto_BancoPadrao()).VerificarSeECodigoNaoProtestar(codigoProtesto));

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same dispatch as VerificarSeECodigoNaoProtestar, but asks whether the code orders a
        /// protest. Errors again map to false.
        /// </summary>
        public static bool VerificarSeECodigoProtestar(int codigoBanco, int codigoProtesto)
        {
            try
            {
                switch ((EBanco)codigoBanco)
                {
                    case EBanco.BancoDoBrasil:
                        return ((new CodigoProtesto_BancoBrasil()).VerificarSeECodigoProtestar(codigoProtesto));
                    case EBanco.Santander:
                        return ((new CodigoProtesto_BancoSantander()).VerificarSeECodigoProtestar(codigoProtesto));
                    case EBanco.CaixaEconomica:
                        return ((new CodigoProtesto_BancoCaixa()).VerificarSeECodigoProtestar(codigoProtesto));
                    case EBanco.Itau:
                        return ((new CodigoProtesto_BancoItau()).VerificarSeECodigoProtestar(codigoProtesto));
                    case EBanco.Bradesco:
                        return ((new CodigoProtesto_BancoBradesco()).VerificarSeECodigoProtestar(codigoProtesto));
                }
                return ((new CodigoProtesto_BancoPadrao()).VerificarSeECodigoProtestar(codigoProtesto));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks whether the code means protest counted in business days, using the same five banks
        /// plus the default fallback. Any exception yields false.
        /// </summary>
        public static bool VerificarSeECodigoProtestarDiasUteis(int codigoBanco, int codigoProtesto)
        {
            try
            {
                switch ((EBanco)codigoBanco)
                {
                    case EBanco.BancoDoBrasil:
                        return ((new CodigoProtesto_BancoBrasil()).VerificarSeECodigoProtestarDiasUteis(codigoProtesto));
                    case EBanco.Santander:
                        return ((new CodigoProtesto_BancoSantander()).VerificarSeECodigoProtestarDiasUteis(codigoProtesto));
                    case EBanco.CaixaEconomica:
                        return ((new CodigoProtesto_BancoCaixa()).VerificarSeECodigoProtestarDiasUteis(codigoProtesto));
                    case EBanco.Itau:
                        return ((new CodigoProtesto_BancoItau()).VerificarSeECodigoProtestarDiasUteis(codigoProtesto));
                    case EBanco.Bradesco:
                        return ((new CodigoProtesto_BancoBradesco()).VerificarSeECodigoProtestarDiasUteis(codigoProtesto));
                }
                return ((new CodigoProtesto_BancoPadrao()).VerificarSeECodigoProtestarDiasUteis(codigoProtesto));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks whether the code orders negative credit listing instead of protest. The bank
        /// routing and the false-on-exception rule match the three checks above.
        /// </summary>
        public static bool VerificarSeECodigoNegativar(int codigoBanco, int codigoProtesto)
        {
            try
            {
                switch ((EBanco)codigoBanco)
                {
                    case EBanco.BancoDoBrasil:
                        return ((new CodigoProtesto_BancoBrasil()).VerificarSeECodigoNegativar(codigoProtesto));
                    case EBanco.Santander:
                        return ((new CodigoProtesto_BancoSantander()).VerificarSeECodigoNegativar(codigoProtesto));
                    case EBanco.CaixaEconomica:
                        return ((new CodigoProtesto_BancoCaixa()).VerificarSeECodigoNegativar(codigoProtesto));
                    case EBanco.Itau:
                        return ((new CodigoProtesto_BancoItau()).VerificarSeECodigoNegativar(codigoProtesto));
                    case EBanco.Bradesco:
                        return ((new CodigoProtesto_BancoBradesco()).VerificarSeECodigoNegativar(codigoProtesto));
                }
                return ((new CodigoProtesto_BancoPadrao()).VerificarSeECodigoNegativar(codigoProtesto));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion

        #endregion
    }
}
