/*
 * Provides reading, saving, changing, deleting and listing of people as a remote facade,
 * forwarding every call to a person mapper obtained anew from CriadorMapeadorAtributosPessoa.
 * SalvarPessoa and AlterarPessoa carry the Validar attribute, and ExcluirPessoa does not. Salvar
 * and Alterar return whatever person the mapper hands back.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.FachadaPersistencia.Mapeadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.Anotadores.Criacao;
using JalteTia.Anotadores.DominioProblema;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaPessoa : ObjetoRemotoAbstrato, IFachadaPessoa
    {
        public IPessoa ObtenhaPessoa(long codPes)
        {
            return ObtenhaMapeador().Consultar(codPes);
        }

        [Validar]
        public IPessoa SalvarPessoa(IPessoa pes)
        {
            return ObtenhaMapeador().Salvar(pes);
        }

        [Validar]
        public IPessoa AlterarPessoa(IPessoa pes)
        {
            return ObtenhaMapeador().Alterar(pes);
        }

        public void ExcluirPessoa(IPessoa pes)
        {
            ObtenhaMapeador().Excluir(pes);
        }

        public IList<IPessoa> ObtenhaTodas()
        {
            return ObtenhaMapeador().ObtenhaTodos();
        }

        /// <summary>
        /// A call with no arguments still reaches the overload that takes arguments, passing an
        /// empty array, rather than the parameterless ObtenhaTodos that ObtenhaTodas uses.
        /// </summary>
        public IList<IPessoa> ObtenhaPessoas(params object[] args)
        {
            return this.ObtenhaMapeador().ObtenhaTodos(args);
        }

        private IMapeadorPessoa ObtenhaMapeador()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorPessoa();
        }
    }
}
