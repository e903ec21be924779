/*
 * Checks the IT_SMAK44 driver by reading back sk_access.txt, which these tests expect to hold two
 * display lines, each padded to 20 characters. Every assertion compares that file with rows built
 * by Linha. Parallel runs are disabled because all tests share that one file.
 */
using System;
using System.IO;
using IT_ABS;
using Xunit;

// O display do stand-in e um so por processo
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes
{
    public class IT_SMAK44Testes
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test makes a new driver, and
        /// NovoDriverTomaODisplay expects that to blank the display.
        /// </summary>
        private readonly DLL_TEC Display = new IT_SMAK44.IT_SMAK44();

        /// <summary>
        /// The path is relative, so the file is read from the current working directory.
        /// </summary>
        private static string[] Tela()
        {
            return File.ReadAllLines("sk_access.txt");
        }

        /// <summary>
        /// Builds the expected row: Coluna minus 1 spaces, then the text, padded to 20; Linha("x",
        /// 7) gives six spaces, x, then 13 spaces. Coluna must be at least 1, or new string throws.
        /// </summary>
        private static string Linha(string Texto, Int32 Coluna)
        {
            return (new string(' ', Coluna - 1) + Texto).PadRight(20);
        }

        [Fact]
        public void NovoDriverTomaODisplay()
        {
            Display.ExibirTexto("antes", 1, 1);
            // The second driver is never used; constructing it alone is expected to blank both
            // lines.
            new IT_SMAK44.IT_SMAK44();
            Assert.Equal(new[] { Linha("", 1), Linha("", 1) }, Tela());
        }

        [Fact]
        public void LimparApagaTudoEVoltaAoInicio()
        {
            Display.ExibirTexto("um", 1, 5);
            Display.ExibirTexto("dois", 2, 5);
            Assert.True(Display.Limpar());
            Display.ExibirTexto("z");
            Assert.Equal(new[] { Linha("z", 1), Linha("", 1) }, Tela());
        }

        [Fact]
        public void LimparLinhaSoAs2QueExistem()
        {
            Display.ExibirTexto("um", 1, 1);
            Display.ExibirTexto("dois", 2, 1);
            // A missing line gives false and leaves both lines unchanged.
            Assert.False(Display.Limpar(3));
            Assert.Equal(new[] { Linha("um", 1), Linha("dois", 1) }, Tela());
            Assert.True(Display.Limpar(2));
            Assert.Equal(new[] { Linha("um", 1), Linha("", 1) }, Tela());
            Assert.True(Display.Limpar(1));
            Assert.Equal(new[] { Linha("", 1), Linha("", 1) }, Tela());
        }

        [Fact]
        public void ExibirTextoNaLinhaEColunaSemAcentos()
        {
            Assert.True(Display.ExibirTexto("Ação", 2, 5));
            // Accented letters are replaced by plain ones, so "Ação" shows as "Acao" from column
            // 5.
            Assert.Equal(new[] { Linha("", 1), Linha("Acao", 5) }, Tela());
        }

        [Fact]
        public void FiltraCarcterTrocaCadaLetraAcentuada()
        {
            // Each accented letter maps to exactly one letter, so the text keeps its length.
            Display.ExibirTexto("áàãÁÀÃéèÉÈíìÍÌ", 1, 1);
            Display.ExibirTexto("óòõöÓÒÕÖúùüÚÙÜçÇ", 2, 1);
            Assert.Equal(new[] { Linha("aaaAAAeeEEiiII", 1), Linha("ooooOOOOuuuUUUcC", 1) }, Tela());
        }

        [Fact]
        public void ExibirTextoVazioNaoMudaODisplay()
        {
            Display.ExibirTexto("fica", 1, 1);
            Assert.True(Display.ExibirTexto(""));
            Assert.Equal(new[] { Linha("fica", 1), Linha("", 1) }, Tela());
        }

        [Fact]
        public void ExibirTextoNoCursor()
        {
            // After "Ab" at column 3 the cursor sits at column 5, so "cé" is appended as "ce".
            Display.ExibirTexto("Ab", 2, 3);
            Assert.True(Display.ExibirTexto("cé"));
            Assert.Equal(Linha("Abce", 3), Tela()[1]);
        }

        [Fact]
        public void PosicionarMoveOCursor()
        {
            Assert.True(Display.Posicionar(2, 7));
            Display.ExibirTexto("x");
            Assert.Equal(new[] { Linha("", 1), Linha("x", 7) }, Tela());
        }

        [Fact]
        public void ApagarUmCaracter()
        {
            Display.ExibirTexto("abc", 1, 1);
            // The next write lands where c was, giving "abZ".
            Assert.True(Display.Apagar());
            Display.ExibirTexto("Z");
            Assert.Equal(Linha("abZ", 1), Tela()[0]);
        }

        [Fact]
        public void LineFeedVaiParaALinhaSeguinte()
        {
            Display.ExibirTexto("a", 1, 4);
            // Line_Feed returns 0 and moves the cursor to column 1 of the next line.
            Assert.Equal(0, IT_SMAK44.IT_SMAK44.Line_Feed());
            Display.ExibirTexto("b");
            Assert.Equal(new[] { Linha("a", 4), Linha("b", 1) }, Tela());
        }

        [Fact]
        public void FreeSkAccessDevolveODisplay()
        {
            Display.ExibirTexto("a", 1, 1);
            // Once released, the driver is expected not to change the file, so the later Limpar
            // leaves "a".
            Assert.Equal(0, IT_SMAK44.IT_SMAK44.Free_Sk_Access());
            Display.Limpar();
            Assert.Equal(new[] { Linha("a", 1), Linha("", 1) }, Tela());
        }
    }
}
