namespace JalteTia.DominioProblema
{
    /// <summary>
    /// Classe que modela retornos do framework ao canal apresentação quando ocorre algum evento no framework.
    /// A Intenção dessa classe é retornar ao canal apresentação uma indicação de que a operação foi bem sucedida ou não e uma
    /// mensagem, caso necessário.
    /// </summary>
    public class Retorno
    {
        public Retorno()
        {
        }

        public Retorno(bool status)
        {
            Status = status;
        }

        public Retorno(bool status, string mensagem)
        {
            Status = status;
            Mensagem = mensagem;
        }

        public Retorno(bool status, long codigoRegistro)
        {
            CodigoRegistro = codigoRegistro;
            Status = status;
        }
        //preenchido apenas na inserção de um item. Indica qual foi o código atribuído ao registro inserido.
        public long CodigoRegistro
        {
            get;set;
        }

        public bool Status
        {
            get; set;
        }

        public string Mensagem
        {
            get; set;
        }
    }
}
