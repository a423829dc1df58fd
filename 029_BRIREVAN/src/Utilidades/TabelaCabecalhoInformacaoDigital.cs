/*
 * Holds the process-wide store of headers: four dictionaries, for documents, blocks, records and
 * fields, each mapping a key string to its header. The type's Identificador picks the dictionary,
 * with 1 for documents, 2 for blocks, 3 for records and 4 for fields. Keys compare
 * case-sensitively with the default string comparer.
 */
using System.Collections.Generic;
using BRIREVAN.Enumeradores;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Utilidades
{
    public static class TabelaCabecalhoInformacaoDigital
    {
        
        private const string ID_DOCUMENTO = "__Documento";
        private const string ID_BLOCO = "__Bloco";
        private const string ID_REGISTRO = "__Registro";
        private const string ID_CAMPO = "__Campo";

        static TabelaCabecalhoInformacaoDigital()
        {            
            // The outer dictionary is created once, and Recarregar then fills in the four inner
            // ones.
            _tabela = new Dictionary<string, IDictionary<string, ICabecalhoInformacao>>();
            Recarregar();
        }
        internal static void Recarregar()
        {
            // New inner dictionaries replace the old ones, which drops every registered header at
            // once.
            _tabela[ID_DOCUMENTO] = new Dictionary<string, ICabecalhoInformacao>();
            _tabela[ID_BLOCO] = new Dictionary<string, ICabecalhoInformacao>();
            _tabela[ID_REGISTRO] = new Dictionary<string, ICabecalhoInformacao>();
            _tabela[ID_CAMPO] = new Dictionary<string, ICabecalhoInformacao>();
        }
        private static IDictionary<string, IDictionary<string, ICabecalhoInformacao>> _tabela;
        public static void AdicionePar(string mnmonico, ICabecalhoInformacao cabinformacaoDigital, EnumeradorTipoInformacao tipo)
        {
            switch (tipo.Identificador)
            {
                case 1:
                    // Indexer assignment adds the key or overwrites the existing entry, so
                    // re-adding a key never throws.
                    _tabela[ID_DOCUMENTO][mnmonico] = cabinformacaoDigital;
                    break;
                case 2:
                    _tabela[ID_BLOCO][mnmonico] = cabinformacaoDigital;
                    break;
                case 3:
                    _tabela[ID_REGISTRO][mnmonico] = cabinformacaoDigital;
                    break;
                case 4:
                    _tabela[ID_CAMPO][mnmonico] = cabinformacaoDigital;
                    break;
                // An identifier outside 1 to 4 is silently not stored.
                default:
                    break;

            }

        }
        public static ICabecalhoInformacao ObtenhaCabecalhoInformacao(string mnemonico, EnumeradorTipoInformacao tipo)
        {
            IDictionary<string, ICabecalhoInformacao> dico;

            switch (tipo.Identificador)
            {
                case 1:
                    dico = _tabela[ID_DOCUMENTO];
                    break;
                case 2:
                    dico = _tabela[ID_BLOCO];
                    break;
                case 3:
                    dico = _tabela[ID_REGISTRO];
                    break;
                // Unlike AdicionePar, any identifier other than 1, 2 or 3 reads from the field
                // dictionary.
                default:
                    dico = _tabela[ID_CAMPO];
                    break;

            }
            if (dico.ContainsKey(mnemonico))
                return dico[mnemonico];

            // A miss returns null, which is the signal GerenteCabecalhoInformacao uses to create
            // the header.
            return null;

        }
    }
}
