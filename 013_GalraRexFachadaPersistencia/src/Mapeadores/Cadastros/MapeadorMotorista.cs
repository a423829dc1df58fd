/*
 * Read-only mapper for Motorista on the motorista table keyed by codigo; creating and editing are
 * refused, and rows are read into Motorista objects.
 */
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros 
{
    public class MapeadorMotorista : MapeadorCRUD<Motorista> {
        public MapeadorMotorista()
            : base()
        {
            Tabela = "motorista";
            this.CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Always reports failure, so no driver can be inserted through this mapper.
        /// </summary>
        public override Retorno Criar(Motorista objeto)
        {
            return new Retorno(false);
        }

        /// <summary>
        /// Always reports failure, so no driver is updated through this mapper.
        /// </summary>
        public override Retorno Editar(Motorista objeto)
        {
            return new Retorno(false);
        }

        /// <summary>
        /// Método que preenche o domínio do problema apartir do cursor
        /// </summary>
        /// <param name="cursor">Cursor com os dados do registro</param>
        protected override Motorista PreencherDominioProblema(ICursor cursor)
        {
            Motorista motorista = new Motorista();

            motorista.Codigo = cursor.ObtenhaLongo("codigo");
            // The driver's name comes from the razao_social column.
            motorista.Nome = cursor.ObtenhaString("razao_social");
            motorista.CPF = cursor.ObtenhaString("cpf");
           
            return motorista;
        }

    }
}
