/*
 * Wraps a warning value for display: its text is the description, and it counts as an alert unless
 * it equals the solved-inconsistencies order warning.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;

namespace GalraRex.Controle.Controladores
{
    public class AdaptadorAviso : IRepresentacaoAviso
    {
        private object _aviso;

        public AdaptadorAviso(object aviso)
        {
            _aviso = aviso;
        }

        public bool Alerta
        {
            // Boxed enum equality also compares types, so a value of any other enum type never
            // matches and reports an alert.
            get { return !_aviso.Equals(EAvisoPedido.InconsistenciasSolucionadas); }
        }

        public string Descricao
        {
            get { return _aviso.ToString(); }
        }
    }
}
