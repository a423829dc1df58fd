/*
 * Classifies screens by business kind: CRUD (1), PROCESSO (2) or OUTRA (3), with descriptions
 * equal to the property names. Each property read builds a new instance.
 */
namespace JalteTia.Enumeradores.Apresentacao
{
    public class EnumeradorNegocioApresentacao : EnumeradorAbstrato<EnumeradorNegocioApresentacao>
    {
        public EnumeradorNegocioApresentacao(object id, string descricao)
            : base(id, descricao)
        {
        }

        public EnumeradorNegocioApresentacao(object id)
            : base(id)
        {
        }

        public static EnumeradorNegocioApresentacao CRUD
        {
            get { return new EnumeradorNegocioApresentacao(1, "CRUD"); }
        }

        public static EnumeradorNegocioApresentacao PROCESSO
        {
            get { return new EnumeradorNegocioApresentacao(2, "PROCESSO"); }
        }

        public static EnumeradorNegocioApresentacao OUTRA
        {
            get { return new EnumeradorNegocioApresentacao(3, "OUTRA"); }
        }
    }
}
