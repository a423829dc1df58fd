/*
 * Names one column, its table and an EhLiteral flag, and gives the column a query alias of the
 * form "campo_N" that is placed after AS in the select list.
 */
using System;

namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable()]
    public class MapaDeColuna
    {
        /// <summary>
        /// Shared by every instance in the process, so aliases are distinct across all maps: the
        /// first map gets campo_0, the next campo_1, and so on.
        /// </summary>
        private static int _contadorMapas = 0;

        private string _tabela;
        private string _metadado;
        private string _apelido;
        private bool _ehLiteral;

        public MapaDeColuna(string metadado, string tabela, bool ehLiteral)
            : this(metadado,ehLiteral)
        {
            _tabela = tabela;
        }

        public MapaDeColuna(string metadado, bool ehLiteral)
        {
            this._metadado = metadado;
            this._apelido = "campo_"+ _contadorMapas++;
            this._ehLiteral = ehLiteral;
        }


        public string Metadado
        {
            get { return _metadado; }
            // Changing the column draws a fresh alias, e.g. a map holding campo_0 becomes campo_5
            // if five aliases were drawn before.
            set { _metadado = value;
                  _apelido = "campo_" + _contadorMapas++;
                }
        }

        public string Tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }


        public string Apelido
        {
            get { return _apelido; }
        }


        public bool EhLiteral
        {
            get { return _ehLiteral; }
            set { _ehLiteral = value; }
        }

        public bool ContemTabela()
        {
            return !string.IsNullOrEmpty(_tabela);
        }
        
    }
}
