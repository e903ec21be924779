/*
 * Abstract contract for a line-and-column text display with a cursor; each operation reports
 * success as a Boolean.
 */
using System;

namespace IT_ABS
{
    public abstract class DLL_TEC
    {
        public abstract Boolean Limpar();

        public abstract Boolean Limpar(Int32 Linha);

        public abstract Boolean ExibirTexto(string Texto, Int32 Linha, Int32 Coluna);

        public abstract Boolean ExibirTexto(string Texto);

        public abstract Boolean Apagar();

        public abstract Boolean Posicionar(Int32 Linha, Int32 Coluna);
    }
}
