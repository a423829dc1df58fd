/*
 * Manages no-sale reasons as a remote object, sending every call to the mapper from
 * CriadorMapeadorMotivoNaoVenda. ObtenhaSumarioPositivacaoVendedor also goes through that same
 * mapper, with the filter helper and the start and end dates.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Distribuicao;
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using JalteTia.Persistencia;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    /// <summary>
    /// Marked as a single instance. Since the class holds no fields, that shared instance carries
    /// no state between callers.
    /// </summary>
    [Singleton]
    public class FachadaVenda : ObjetoRemotoAbstrato, IFachadaVenda
    {
        public IList<GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.IMotivoNaoVenda> ObtenhaTodos()
        {
            return ObtenhaMapeadorMotivoNaoVenda().ObtenhaTodos();
        }

        /// <summary>
        /// Saving and altering return the reason object the mapper gives back, not necessarily the
        /// same instance that was passed in.
        /// </summary>
        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.IMotivoNaoVenda Salvar(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.IMotivoNaoVenda motivoNaoVenda)
        {
            return ObtenhaMapeadorMotivoNaoVenda().Salvar(motivoNaoVenda);
        }

        public Boolean Excluir(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.IMotivoNaoVenda motivoNaoVenda)
        {
            return ObtenhaMapeadorMotivoNaoVenda().Excluir(motivoNaoVenda);
        }

        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.IMotivoNaoVenda Alterar(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.IMotivoNaoVenda motivoNaoVenda)
        {
            return ObtenhaMapeadorMotivoNaoVenda().Alterar(motivoNaoVenda);
        }

        public IList<GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda.ISumarioPositivacaoVendedor> ObtenhaSumarioPositivacaoVendedor(AjudanteDadosFiltragem ajudanteDadosFiltragem, DateTime dtInicio, DateTime dtFim)
        {
            return ObtenhaMapeadorMotivoNaoVenda().ObtenhaSumarioPositivacaoVendedor(ajudanteDadosFiltragem, dtInicio, dtFim);
        }


        /// <summary>
        /// A new mapper is requested on every call, so the singleton does not hold one.
        /// </summary>
        private IMapeadorMotivoNaoVenda ObtenhaMapeadorMotivoNaoVenda()
        {
            return CriadorMapeadorMotivoNaoVenda.Crie();
        }
    }
}
