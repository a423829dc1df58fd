/*
 * Represents one field of a record in a layout. It holds a string value of its own, while all its
 * layout metadata (number, format, size, positions, decimals, obligation flags and formatter) is
 * read from a shared header. That header is registered under the record's mnemonic joined with the
 * field's mnemonic. Two fields compare equal when both their value and their header match.
 */
using System;
using BRIREVAN.Enumeradores;
using static BRIREVAN.Formatacao.DelagateFromatacao;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Utilidades;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;

namespace BRIREVAN.Negocio
{
    public class Campo : InformacaoDigital, ICampo
    {
        private string _valor;

        /// <summary>
        /// A field made this way has a null Cabecalho until one is assigned, and every
        /// header-backed property needs it set first.
        /// </summary>
        public Campo() { }

        public Campo(string numero, string mnemonico, string descricao, EnumeradorFormato formato,
            string tamanho, string posini, string posfin, string decimais, EnumeradorObrigatoriedade entrada,
            EnumeradorObrigatoriedade saida, DelegateFormatador formatador,string reg)
        {
            // The numeric arguments come in as strings and are parsed when the header is first
            // created. If a header already exists for this record and mnemonic, it is reused and
            // the other arguments are ignored.
            Cabecalho = GerenteCabecalhoInformacao.ObtenhaCabecalhoCampo(
                numero, mnemonico, descricao, formato, tamanho, posini, posfin, decimais, entrada, saida, formatador,reg);
        }
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public override int NumeroLinhas
        {
            // A field is not a line on its own, so it contributes nothing to line counts.
            get { return 0; }
        }

        public int Numero
        {
            get { return ((ICabecalhoCampo)Cabecalho).Numero; }
        }

        public string Mnemonico
        {
            get { return Cabecalho.Mnemonico; }
        }

        public string Descricao
        {
            get { return Cabecalho.Descricao; }
        }

        public EnumeradorFormato Formato
        {
            get { return ((ICabecalhoCampo)Cabecalho).Formato; }
        }

        public int Tamanho
        {
            get { return ((ICabecalhoCampo)Cabecalho).Tamanho; }
        }

        public int PosicaoInicial
        {
            get { return ((ICabecalhoCampo)Cabecalho).PosicaoInicial; }
        }

        public int Posicao
        {
            // Returns the header's final position, not its starting position.
            get { return ((ICabecalhoCampo)Cabecalho).PosicaoFinal; }
        }

        public int CasasDecimais
        {
            get { return ((ICabecalhoCampo)Cabecalho).CasasDecimais; }
        }

        [Obsolete("Usar a propriedade valor, pois essa propriedade será removida nas próximas versões.\r\n Utilizar a propriedade Valor")]
        public string Conteudo
        {
            // Shares the same backing value as Valor, so writing through either property changes
            // both.
            get { return _valor; }
            set { _valor = value; }
        }

        public EnumeradorObrigatoriedade Entrada
        {
            get { return ((ICabecalhoCampo)Cabecalho).Entrada; }
        }

        public EnumeradorObrigatoriedade Saida
        {
            get { return ((ICabecalhoCampo)Cabecalho).Saida; }
        }

        public DelegateFormatador Formatador
        {
            get { return ((ICabecalhoCampo)Cabecalho).Formatador; }
        }

        public override string ToString()
        {
            return Descricao;
        }

        public override bool Equals(object obj)
        {
            // Any subclass of Campo also passes this check.
            if (!(obj is Campo))
                return false;
            Campo campo = obj as Campo;
            // Value comparison is ordinal, and two null values count as equal. Fields of the same
            // record and mnemonic normally hold the very same shared header instance.
            if(string.Equals(_valor, campo._valor) && object.Equals(Cabecalho, campo.Cabecalho))
                return true;
            return false;
        }

    }

}
