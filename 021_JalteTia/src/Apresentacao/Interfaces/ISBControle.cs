/*
 * Common contract for screen controls: a name and an ID, checked and enabled flags, whether the
 * control can be enabled or cleared, and its value as a string, an integer or an object.
 */
using System;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface ISBControle
    {
        bool Marcado { get; set; }
        bool Habilitado { get; set; }
        bool Habilitavel { get; set; }
        bool Limpavel { get; set; }
        string Nome { get; set; }
        string Valor { get; set; }
        int ValorInteiro { get; set; }
        Object ValorObjeto { get; set; }
        void Limpar();
        string ID { get; set; }
    }
}
