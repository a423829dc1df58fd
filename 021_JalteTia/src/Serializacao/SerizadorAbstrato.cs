/*
 * Base class for storing one T in a file under UtilitarioSistema.PastaConfiguracao with
 * BinaryFormatter. Subclasses choose the file name through _arquivo. Reads and writes share a
 * static lock; because the field is static in a generic class, each closed type such as
 * SerizadorAbstrato<A> gets its own lock.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using  JalteTia.Utilitarios;

namespace JalteTia.Serializacao
{
    public abstract class SerizadorAbstrato<T>
    {
        protected string _arquivo = "default.osl";
        private static object _objLock = new object();

        public virtual void ArquivarSerializado(T generico)
        {
            lock (_objLock)
            {
                // FileMode.Create truncates an existing file, so the previous contents are
                // replaced.
                var file = File.Open(Path.Combine(UtilitarioSistema.PastaConfiguracao, _arquivo),
                                     FileMode.Create);
                var bin = new BinaryFormatter();
                bin.Serialize(file, generico);
                file.Close();   
            }
        }

        public virtual T DesarquivarObjeto()
        {
            lock (_objLock)
            {
                // A missing file gives default(T) instead of an exception.
                if (!File.Exists(Path.Combine(UtilitarioSistema.PastaConfiguracao, _arquivo)))
                    return default(T);
                var file = File.Open(Path.Combine(UtilitarioSistema.PastaConfiguracao, _arquivo), FileMode.Open);
                var bin = new BinaryFormatter();
                T varGenerica = default(T);
                // An empty file gives default(T); Deserialize is never called on a zero-length
                // stream.
                if (file.Length > 0)
                    varGenerica = (T) bin.Deserialize(file);   
                file.Close();
                return varGenerica;
            }
        }
    }
}
