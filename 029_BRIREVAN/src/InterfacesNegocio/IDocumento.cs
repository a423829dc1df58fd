using System;
using System.Collections.Generic;

namespace BRIREVAN.InterfacesNegocio
{
    using BRIREVAN.Enumeradores;
    using static BRIREVAN.Formatacao.DelagateFromatacao;

    public interface IDocumento : IInformacaoDigital
    {
        String Descricao { get; set; }
        IList<IBloco> Blocos { get; set; }
        EnumeradorTipoDocumento TipoDocumento { get; }
        /// <summary>
        /// The separator is a delegate, so each document type can supply its own rule when writing
        /// the file.
        /// </summary>
        DelegateSeparador Separador { get; set; }
        /// <summary>
        /// Se indverdade indica que o Documento deve ser assinado digitalmente 
        /// </summary>
        bool AssinarDigitalmente { get; set; }
        /// <summary>
        /// Writes the document under path; when AssinarDigitalmente is true the file is also to be
        /// signed.
        /// </summary>
        void GerarAquivoDoDocumento(string path);
        String NomeArquivo { get; }
        /// <summary>
        /// Retorna uma lista com dados para ser usados pela interface externa
        /// </summary>
        IDictionary<string, IList<IDadosInformacaoDigital>> DadosBlocos { get; }
        /// <summary>
        /// Lookups by identifier resolve the blocks and records defined by the layout passed to
        /// Iniciar.
        /// </summary>
        IBloco ObtenhaBloco(string identificador);
        IRegistro ObtenhaRegistro(string identificador);
        IList<IDadosInformacaoDigital> ObtenhaDadosBloco(IRegistro registro);
        IList<IDadosInformacaoDigital> ObtenhaDadosRegistro(IRegistro registro);
        /// <summary>
        /// Builds the data for one record with a single value assigned to the field numbered
        /// nroCampo.
        /// </summary>
        IDadosInformacaoDigital ObtenhaDadoRegistro(IRegistro registro, int nroCampo, string valor);
        /// <summary>
        /// Incializa as informações para criação do Documento
        /// </summary> 
        /// <param name="layout"></param>
        void Iniciar(string layout);
        /// <summary>
        /// Preenche as informações para criação do Documento
        /// </summary>
        void Preencher();
        /// <summary>
        /// Limpar os dados da lista para não acumular em caso da chamada do método Preencher mais de uma vez. 
        /// </summary>
        void Limpar();
    }
}
