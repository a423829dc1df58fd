/*
 * Base class for the per-format builders. Each subclass renders a field value as text.
 * AjustaInformacao first rejects a value longer than the field's declared size, then rewrites the
 * value through the field formatter.
 */
using BRIREVAN.Excecoes;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.BuilderDocumentos
{
    public abstract class BuilderInformacao
    {
        protected string _conteudo = "";

        public abstract string RetorneInformacao(IValorCampo informacao);

        public virtual void AjustaValorInformacao(ref IValorCampo informacao)
        {
            informacao.Valor = informacao.Referencia.Formatador(informacao);
        }

        public void AjustaInformacao(ref IValorCampo informacao)
        {
            // A value exactly Tamanho characters long passes, while one character more throws with
            // the field's description.
            if (informacao.Valor.Length > informacao.Referencia.Tamanho)
            {
                throw new InformacaoInconsistenteException(informacao.Referencia.Descricao);
            }
            AjustaValorInformacao(ref informacao);
        }
    }
}
