/*
 * Records the check of one IOrdemServico by an IResponsavelTecnico, with its date, approval
 * status, remarks and digital-signature text, all as plain settable properties. It has no
 * [Serializable] attribute. Equality is defined by the pair of service order and technician.
 */
using System;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.DominioProblema
{
    public class ConferenciaOS : IConferenciaOS
    {
        #region Atributos

        IOrdemServico _ordemServico;
        IResponsavelTecnico _responsavelTecnico;
        DateTime dataConferencia;
        EStatusAprovacaoOrdemServico _status;
        string _observacao;
        string _assinaturaDigital;

        #endregion

        #region Propriedades
        
        public IOrdemServico OrdemServico
        {
            get { return _ordemServico; }
            set { _ordemServico = value; }
        }

        public IResponsavelTecnico ResponsavelTecnico
        {
            get { return _responsavelTecnico; }
            set { _responsavelTecnico = value; }
        }

        public DateTime DataConferencia
        {
            get { return dataConferencia; }
            set { dataConferencia = value; }
        }

        public EStatusAprovacaoOrdemServico Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        public string AssinaturaDigital 
        {
            get { return _assinaturaDigital; }
            set { _assinaturaDigital = value; }
        }

        #endregion

        /// <summary>
        /// Only ConferenciaOS instances or subclasses can match, and the date, status and text
        /// fields are ignored. The comparison calls Equals on obj's members, so obj must have both
        /// OrdemServico and ResponsavelTecnico set or a NullReferenceException follows.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ConferenciaOS)) return false;

            ConferenciaOS outraConferencia = (ConferenciaOS)(obj);

            return outraConferencia.OrdemServico.Equals(this.OrdemServico) && outraConferencia.ResponsavelTecnico.Equals(this.ResponsavelTecnico);
        }
    }
}
