namespace SyneLor
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Formulario que edita o titulo de um Dashboard em BIDASHBOARDS, com os campos do formulario de
    /// salvar. Ao fechar, Text guarda o titulo: o novo quando confirmado, o gravado quando cancelado.
    /// </summary>
    public class DashboardEditar : DashboardSalvar
    {
        /// <summary>
        /// ID do Dashboard editado.
        /// </summary>
        private int ID;

        /// <summary>
        /// Construtor da classe, que le o titulo gravado do Dashboard.
        /// </summary>
        /// <param name="id">ID do Dashboard que sera editado.</param>
        public DashboardEditar(int id)
        {
            this.ID = id;
            this.Text = this.txtTitulo.Text = Convert.ToString(Conexao.Executar("SELECT DESCRICAOTITULO FROM BIDASHBOARDS WHERE IDDASHBOARD = {0}", true, this.ID));
        }

        /// <summary>
        /// Grava o novo titulo.
        /// </summary>
        protected override void Salvar()
        {
            Conexao.Executar("UPDATE BIDASHBOARDS SET DESCRICAOTITULO = {0} WHERE IDDASHBOARD = {1}", false, this.txtTitulo.Text, this.ID);
            this.Text = this.txtTitulo.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
