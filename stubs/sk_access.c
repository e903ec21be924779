/* Stand-in for the terminal's display library sk_access.dll: not the device, only a plain
   display of 2 lines by 20 columns that lets IT_SMAK44 run here. After every call it rewrites
   sk_access.txt in the current directory with what the display shows. */
#include <stdio.h>
#include <string.h>

#define LINHAS 2
#define COLUNAS 20

static char tela[LINHAS][COLUNAS];
static int linha = 1, coluna = 1, tomado = 0;

static int grava(int retorno)
{
    FILE *arquivo = fopen("sk_access.txt", "w");
    if (arquivo)
    {
        for (int l = 0; l < LINHAS; l++)
            fprintf(arquivo, "%.*s\n", COLUNAS, tela[l]);
        fclose(arquivo);
    }
    return retorno;
}

static void limpa_linha(int l)
{
    memset(tela[l - 1], ' ', COLUNAS);
}

int Clear_Disp(void);

int Redirect(void)
{
    tomado = 1;
    return Clear_Disp();
}

int Free_Sk_Access(void)
{
    if (!tomado) return grava(-1);
    tomado = 0;
    return grava(0);
}

int Disp(const char *texto)
{
    if (!tomado) return grava(-1);
    for (; texto && *texto && coluna <= COLUNAS; texto++)
        tela[linha - 1][coluna++ - 1] = *texto;
    return grava(0);
}

int Gotoxy(int novaColuna, int novaLinha)
{
    if (!tomado || novaLinha < 1 || novaLinha > LINHAS || novaColuna < 1 || novaColuna > COLUNAS)
        return grava(-1);
    linha = novaLinha;
    coluna = novaColuna;
    return grava(0);
}

int Clear_Disp(void)
{
    if (!tomado) return grava(-1);
    limpa_linha(1);
    limpa_linha(2);
    linha = coluna = 1;
    return grava(0);
}

int Clear_L1(void)
{
    if (!tomado) return grava(-1);
    limpa_linha(1);
    return grava(0);
}

int Clear_L2(void)
{
    if (!tomado) return grava(-1);
    limpa_linha(2);
    return grava(0);
}

int Line_Feed(void)
{
    if (!tomado) return grava(-1);
    if (linha < LINHAS) linha++;
    coluna = 1;
    return grava(0);
}

int Back_Space(void)
{
    if (!tomado) return grava(-1);
    if (coluna > 1) coluna--;
    tela[linha - 1][coluna - 1] = ' ';
    return grava(0);
}
