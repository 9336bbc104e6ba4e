namespace SyneLor
{
    using System;
    using System.Configuration;
    using System.Windows.Forms;

    /// <summary>
    /// Início do programa e configuração lida pelos formulários.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Tipo do banco: "ORACLE", "ORACLEMANAGED" ou "SQL".
        /// </summary>
        public static string Banco = ConfigurationManager.AppSettings["Banco"];

        /// <summary>
        /// String de conexão do banco.
        /// </summary>
        public static string DataBase = ConfigurationManager.AppSettings["DataBase"];

        /// <summary>
        /// Permissão de quem abre o designer; vem da linha de comando (0 quando ausente).
        /// </summary>
        public static int IdPermissao;

        /// <summary>
        /// "SyneLor.exe idAgendamento" executa o agendamento;
        /// "SyneLor.exe designer [idDashboard] [titulo] [idPermissao]" abre o designer.
        /// </summary>
        /// <param name="args">Argumentos da linha de comando.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "designer")
            {
                IdPermissao = args.Length > 3 ? Convert.ToInt32(args[3]) : 0;
                Application.EnableVisualStyles();
                Application.Run(new Designer(args.Length > 1 ? args[1] : string.Empty, args.Length > 2 ? args[2] : string.Empty));
            }
            else
            {
                // O construtor executa o agendamento e fecha o formulário.
                new FormExecutor(Convert.ToInt32(args[0]));
            }
        }
    }
}
