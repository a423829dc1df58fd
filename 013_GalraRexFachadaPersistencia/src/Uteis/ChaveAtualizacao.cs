/*
 * Key object that MontaUpdate uses to group pending updates. Two keys are equal when both their
 * condition column and their updated column match.
 */
using System;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Uteis
{
    public class ChaveAtualizacao
    {
        public String Tabela { get; set; }
        public String CampoAtualizacao { get; set; }
        public String CampoCondicao { get; set; }
        public ETipoDado TipoCampoAtualizacao { get; set; }
        public ETipoDado TipoCampoCondicao { get; set; }


        /// <summary>
        /// Hashing throws unless CampoCondicao and CampoAtualizacao are both non-null. Tabela and
        /// the two ETipoDado values play no part in equality.
        /// </summary>
        public override int GetHashCode()
        {
            return CampoCondicao.GetHashCode()+CampoAtualizacao.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;
            if (obj is ChaveAtualizacao)
            {
                retorno = (obj as ChaveAtualizacao).CampoCondicao.Equals(CampoCondicao);
                retorno &= (obj as ChaveAtualizacao).CampoAtualizacao.Equals(CampoAtualizacao);
            }
            return retorno;
        }
    }
}
