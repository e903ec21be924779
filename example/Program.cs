/*
 * Calls each display operation once through the DLL_TEC abstraction on an IT_SMAK44 driver,
 * printing each Boolean result, then releases the display with the static Free_Sk_Access.
 */
using System;
using IT_ABS;

namespace Exemplo
{
    public class Program
    {
        // Chama cada metodo do display uma vez; o display fica em sk_access.txt
        public static void Main()
        {
            DLL_TEC Display = new IT_SMAK44.IT_SMAK44();

            Console.WriteLine("Limpar() = " + Display.Limpar());
            Console.WriteLine("ExibirTexto(\"Ação\", 1, 3) = " + Display.ExibirTexto("Ação", 1, 3));
            Console.WriteLine("Posicionar(1, 10) = " + Display.Posicionar(1, 10));
            Console.WriteLine("ExibirTexto(\"Olá!\") = " + Display.ExibirTexto("Olá!"));
            Console.WriteLine("Apagar() = " + Display.Apagar());
            Console.WriteLine("Limpar(2) = " + Display.Limpar(2));
            Console.WriteLine("Limpar(3) = " + Display.Limpar(3));
            Console.WriteLine("Free_Sk_Access() = " + IT_SMAK44.IT_SMAK44.Free_Sk_Access());
        }
    }
}
