/*
 * Writes text to a display through native functions in sk_access.dll, exposing them as the DLL_TEC
 * overrides for clearing, erasing, positioning and showing text. The constructor calls Redirect,
 * so it runs before any other native call the instance makes. Text bound for the display passes
 * through FiltraCarcter, which swaps listed accented letters for plain ones, before Disp receives
 * it. Every override except the line-specific Limpar returns true once the native call comes back.
 * The class keeps no state of its own, so the cursor position and screen contents live only in the
 * native library.
 */
using System;
using System.Runtime.InteropServices;
using IT_ABS;

namespace IT_SMAK44
{
    /// <summary>
    /// Each instance is one handle onto the native display functions. The class holds no fields, so
    /// separate instances share whatever state sk_access.dll keeps.
    /// </summary>
    public class IT_SMAK44: DLL_TEC
    {
        [DllImport("sk_access.dll", EntryPoint = "Disp")]
        public static extern int Disp(string texto);

        [DllImport("sk_access.dll", EntryPoint = "Redirect")]
        public static extern int Redirect();

        [DllImport("sk_access.dll", EntryPoint = "Clear_Disp")]
        public static extern int Clear_Disp();

        [DllImport("sk_access.dll", EntryPoint = "Clear_L1")]
        public static extern int Clear_L1();

        [DllImport("sk_access.dll", EntryPoint = "Clear_L2")]
        public static extern int Clear_L2();

        [DllImport("sk_access.dll", EntryPoint = "Free_Sk_Access")]
        public static extern int Free_Sk_Access();

        [DllImport("sk_access.dll", EntryPoint = "Line_Feed")]
        public static extern int Line_Feed();

        /// <summary>
        /// Column comes before line here, which is the reverse of the Linha, Coluna order the
        /// overrides below take.
        /// </summary>
        [DllImport("sk_access.dll", EntryPoint = "Gotoxy")]
        public static extern int Gotoxy(int Coluna, int Linha);

        [DllImport("sk_access.dll", EntryPoint = "Back_Space")]
        public static extern int Back_Space();

        public IT_SMAK44()
        {
            // Runs once on each construction, ahead of any clear, position or display call made
            // through this instance.
            Redirect();
        }

        public override Boolean Limpar()
        {
            // Clears the whole display at once rather than line by line.
            Clear_Disp();
            return true;
        }

        public override Boolean Limpar(Int32 Linha)
        {
            Boolean Retorno = false;
            switch (Linha)
            {
                case 1:
                    Clear_L1();
                    Retorno = true;
                    break;
                case 2:
                    Clear_L2();
                    Retorno = true;
                    break;
            }
            return Retorno;
        }
        
        // Metodo que exibe um texto na Leitora na linha e Coluna definida pelo aplicativo
        public override Boolean ExibirTexto(string Texto, Int32 Linha, Int32 Coluna)
        {
            // The arguments are swapped to match Gotoxy's column-first order, and positioning
            // comes before Disp so the text starts at the requested line and column.
            Gotoxy(Coluna, Linha);
            Disp(FiltraCarcter(Texto));
            return true;
        }

        public override Boolean ExibirTexto(string Texto)
        {
            // No Gotoxy call here, so the text lands wherever the last positioning or earlier text
            // left the cursor.
            Disp(FiltraCarcter(Texto));
            return true;
        }

        public override Boolean Apagar()
        {
            // Erases through the native backspace, so what disappears depends on the current
            // cursor position.
            Back_Space();
            return true;
        }

        public override Boolean Posicionar(Int32 Linha, Int32 Coluna)
        {
            // Same column-first swap as in ExibirTexto, moving the cursor without writing
            // anything.
            Gotoxy(Coluna, Linha);
            return true;
        }

        private string FiltraCarcter(string mensagem)
        {
            // Starting from null works because C# string concatenation treats null as empty, so
            // the first += yields a real string. An empty mensagem skips the loop and returns
            // null, while a null mensagem throws at the Length check.
            string retorno = null;

            // Each listed accented letter becomes its plain letter with the same case, e.g. "Ação"
            // gives "Acao". Letters not listed are copied through unchanged.
            for (int i = 0; i < mensagem.Length; i++)
            {
                switch (mensagem[i])
                {
                    case 'á':
                        retorno += "a";
                        break;
                    case 'à':
                        retorno += "a";
                        break;
                    case 'â':
                    case 'ã':
                        retorno += "a";
                        break;
                    case 'Á':
                        retorno += "A";
                        break;
                    case 'À':
                        retorno += "A";
                        break;
                    case 'Â':
                    case 'Ã':
                        retorno += "A";
                        break;
                    case 'é':
                        retorno += "e";
                        break;
                    case 'ê':
                    case 'è':
                        retorno += "e";
                        break;
                    case 'É':
                        retorno += "E";
                        break;
                    case 'Ê':
                    case 'È':
                        retorno += "E";
                        break;
                    case 'í':
                        retorno += "i";
                        break;
                    case 'ì':
                        retorno += "i";
                        break;
                    case 'Í':
                        retorno += "I";
                        break;
                    case 'Ì':
                        retorno += "I";
                        break;
                    case 'ó':
                        retorno += "o";
                        break;
                    case 'ò':
                        retorno += "o";
                        break;
                    case 'ô':
                    case 'õ':
                        retorno += "o";
                        break;
                    case 'ö':
                        retorno += "o";
                        break;
                    case 'Ó':
                        retorno += "O";
                        break;
                    case 'Ò':
                        retorno += "O";
                        break;
                    case 'Ô':
                    case 'Õ':
                        retorno += "O";
                        break;
                    case 'Ö':
                        retorno += "O";
                        break;
                    case 'ú':
                        retorno += "u";
                        break;
                    case 'ù':
                        retorno += "u";
                        break;
                    case 'ü':
                        retorno += "u";
                        break;
                    case 'Ú':
                        retorno += "U";
                        break;
                    case 'Ù':
                        retorno += "U";
                        break;
                    case 'Ü':
                        retorno += "U";
                        break;
                    case 'ç':
                        retorno += "c";
                        break;
                    case 'Ç':
                        retorno += "C";
                        break;
                    default:
                        // Characters outside the listed cases, such as digits, spaces or 'ñ', are
                        // appended unchanged.
                        retorno += mensagem[i];
                        break;
                }
            }

           // The result has the same length as the input, since each character maps to exactly one
           // character.
           return retorno;
        }
    }
}
