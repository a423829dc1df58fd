/*
 * Lists the special tax regimes as enumerator objects with ids 0 to 6 and display descriptions.
 * Each property builds a new instance every time it is read.
 */
using System;
using JalteTia.Enumeradores;

namespace SabreNFSe.Adapter.Enumeradores
{
    [Serializable]
    public class ERegimeEspecialTributacao : EnumeradorAbstrato<ERegimeEspecialTributacao>
    {
        /// <summary>
        /// Unlike the protected constructors of similar enumerators, this one is public, so callers
        /// can build values with ids outside this list.
        /// </summary>
        public ERegimeEspecialTributacao(object id, string descricao) : base(id, descricao) { }

        public ERegimeEspecialTributacao(object id) : base(id) { }

        public static ERegimeEspecialTributacao Nenhum
        {
            // Ids are passed as int literals, not short or long. Nenhum, with id 0, stands for no
            // special regime.
            get { return new ERegimeEspecialTributacao(0, "Nenhum"); }
        }

        public static ERegimeEspecialTributacao MicroempresaMunicipal
        {
            get { return new ERegimeEspecialTributacao(1, "Microempresa Municipal"); }
        }

        public static ERegimeEspecialTributacao Estimativa
        {
            get { return new ERegimeEspecialTributacao(2, "Estimativa"); }
        }

        public static ERegimeEspecialTributacao SociedadeDeProfissionais
        {
            get { return new ERegimeEspecialTributacao(3, "Sociedade de Profissionais"); }
        }

        public static ERegimeEspecialTributacao Cooperativa
        {
            get { return new ERegimeEspecialTributacao(4, "Cooperativa"); }
        }

        public static ERegimeEspecialTributacao MicroempresarioIndividual
        {
            get { return new ERegimeEspecialTributacao(5, "Microempresario Individual"); }
        }

        public static ERegimeEspecialTributacao MicroempresarioEmpresaPequenoPorte
        {
            get { return new ERegimeEspecialTributacao(6, "Microempresario Empresa Pequeno Porte"); }
        }
    }
}
