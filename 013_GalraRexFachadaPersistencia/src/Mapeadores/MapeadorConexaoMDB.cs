using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.DominioProblema.Constantes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    public class MapeadorConexaoMDB : MapeadorAbstrato
    {
        protected override void iniciar()
        {
        }

        public string ObterParametroMDB(string parametro)
        {            
            try
            {
                long codigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(PririRel.ObtenhaInstancia().EmpresaLogada).Codigo;

                // The workstation's Access file (C:\Sabre\configuração.mdb) can't be opened under
                // Mono, which has no OleDb: its tab_config is read from the main database.
                ICursor cursor = base.ObtenhaComando("SELECT " + parametro + " AS parametro FROM tab_config WHERE codigo = " + codigoEmpresa).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    return cursor.ObtenhaString("parametro");
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }     
    
    }
}
