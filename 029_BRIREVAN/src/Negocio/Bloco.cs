/*
 * Represents one block of a layout document: a named, ordered container of records. The block's
 * header comes from the shared header table, so every block with the same mnemonic shares one
 * header object. The line count is worked out by the shared composition manager, and records can
 * be searched for by identifier at any depth of their descendant trees.
 */
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using BRIREVAN.Enumeradores;
using static BRIREVAN.Formatacao.DelagateFromatacao;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Utilidades;

namespace BRIREVAN.Negocio
{
    public class Bloco : InformacaoDigital, IBloco
    {
        private IList<IRegistro> _registros;

        public Bloco(string mnemonico, string descricao, EnumeradorOrdenacao ordem)
        {
            _registros = new List<IRegistro>();
            // Get-or-create: if a block header with this mnemonic already exists, it is reused,
            // and the descricao and ordem given here are ignored.
            Cabecalho = GerenteCabecalhoInformacao.ObtenhaCabecalhoBloco(mnemonico,descricao, ordem);
        }

        public override int NumeroLinhas
        {
            // The block hands itself to the singleton, which computes the count.
            get { return GerenteComposicaoEstruturaHierarquica.Instancia.NumeroLinhas(this); }
        }

        public void AdicioneRegistro(IRegistro registro)
        {
            _registros.Add(registro);
        }

        public IList<IRegistro> Registros
        {
            get { return _registros; }
            // Replaces the whole list. AdicioneRegistro then appends to whatever list was last
            // assigned.
            set { _registros = value; }
        }

        public EnumeradorOrdenacao Ordem
        {
            get { return ((ICabecalhoBloco)Cabecalho).Ordem; }
        }

        public string Identificador
        {
            get { return Cabecalho.Mnemonico; }
        }

        public string Descricao
        {
            get { return Cabecalho.Descricao; }
        }

        public IRegistro ObtenhaRegistro(string identificadorRegistro)
        {
            // A fast pass over the top-level records only. It does not look into any descendants.
            var reg = Registros.FirstOrDefault(r => r.Identificador == identificadorRegistro);
            IteradorAbstrato<IRegistro> itr = new AgregadoConcreto<IRegistro>(Registros.ToList()).CreateIterator();
            // The depth-first walk runs only when no top-level record matched.
            return reg ?? ObtenhaRegistroRecursivo(identificadorRegistro, itr.First(), itr);   
        }

        private IRegistro ObtenhaRegistroRecursivo(string identificador, IRegistro item, 
            IteradorAbstrato<IRegistro> itr)
        {
            // Walks depth-first: it checks the current item, then its descendants, then moves on
            // to the next sibling. Each sibling step is a further recursive call, so the stack
            // grows with the number of siblings as well as with nesting depth.
            IRegistro ret = null;
            if (itr.IsDone()) return ret;
            if (item.Identificador == identificador) ret = item;
            if(ret == null && item.Descendentes != null && item.Descendentes.Count>0)
            {
                IteradorAbstrato<IRegistro> itr2 = new AgregadoConcreto<IRegistro>(item.Descendentes.ToList()).CreateIterator();
                ret = ObtenhaRegistroRecursivo(identificador, itr2.First(), itr2);
            }
            // A descendant match wins over later siblings. Otherwise the search advances the same
            // iterator.
            return ret??ObtenhaRegistroRecursivo(identificador, itr.Next(), itr);
        }
    }
}
