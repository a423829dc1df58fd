/*
 * Describes the technical responsible (RT) entry screen. It covers codes, Orgao, link and training
 * level enums, an embedded person screen, a validity period, a signature image and a linked user.
 * It ends with a way to show inconsistencies.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.Controle.Interfaces.CIH;
using System.Drawing;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface ICadastroResponsavelTecnico : ITela
    {
        /// <summary>
        /// The search code is a string, while CodigoRT below is a long, so callers convert between
        /// the two.
        /// </summary>
        string CodigoPesquisaRT { get; set; }

        long CodigoRT { get; set; }
        string Orgao { get; set; }
        EVinculoResponsavelTecnico VinculoEmpresa { get; set; }
        ENivelFormacaoResponsavelTecnico NivelFormacao { get; set; }

        ICadastroPessoa TelaPessoa { get; }
        IPessoa Pessoa { get; set; }

        /// <summary>
        /// Both ends of the validity period are plain strings, so parsing them and checking their
        /// order happens outside this interface.
        /// </summary>
        string DataInicialVigencia { get; set; }
		string DataFinalVigencia { get; set; }
        /// <summary>
        /// The signature is exposed both as a file path and as an Image, and the two can be set
        /// independently.
        /// </summary>
        string CaminhoImagemAssinatura { get; set; }
        Image ImagemAssinatura { get; set; }
        string CodigoUsuario { get; set; }
        string NomeUsuario { get; set; }

        /// <summary>
        /// Like the prescriber screen, it receives RT and person inconsistencies as separate lists.
        /// </summary>
        void ExibaInconsistencias(IList<string> inconsistenciasResponsavelTecnico, IList<string> inconsistenciasPessoa);
    }
}
