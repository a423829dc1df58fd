/*
 * Internal contract for a component that exposes its text and an attached object.
 */
using System;

namespace JalteTia.Apresentacao.Interfaces
{
    interface ISBComponentsOperations
    {
        string getText();
        object Object { get; set; }
    }
}
