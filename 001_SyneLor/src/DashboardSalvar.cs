namespace SyneLor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Formulario que da nome a um Dashboard novo e cria sua linha em BIDASHBOARDS. Ao confirmar,
    /// Text guarda o titulo e Name o ID criado, e o resultado e DialogResult.Yes.
    /// </summary>
    public class DashboardSalvar : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Campo do titulo.
        /// </summary>
        protected TextBox txtTitulo = new TextBox { Name = "txtTitulo", Location = new Point(12, 32), Width = 360 };

        /// <summary>
        /// Mensagem mostrada quando o titulo esta vazio.
        /// </summary>
        protected Label lblMensagem = new Label { Name = "lblMensagem", Location = new Point(12, 60), Width = 360, ForeColor = Color.Red };

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public DashboardSalvar()
        {
            Button btnSalvar = new Button { Name = "btnSalvar", Text = "Salvar", Location = new Point(216, 90) };
            Button btnCancelar = new Button { Name = "btnCancelar", Text = "Cancelar", Location = new Point(297, 90), DialogResult = DialogResult.Cancel };
            btnSalvar.Click += this.btnSalvar_Click;
            this.Controls.AddRange(new Control[] { new Label { Text = "Título do Dashboard", Location = new Point(12, 9), AutoSize = true }, this.txtTitulo, this.lblMensagem, btnSalvar, btnCancelar });
            this.AcceptButton = btnSalvar;
            this.CancelButton = btnCancelar;
            this.ClientSize = new Size(384, 125);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Salvar Dashboard";
        }

        /// <summary>
        /// Recusa o titulo vazio com uma mensagem, deixando o formulario aberto; senao grava.
        /// </summary>
        /// <param name="sender">Componente que chamou o Evento.</param>
        /// <param name="e">Dados devolvidos pelo componente.</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (this.txtTitulo.Text.Trim() == string.Empty)
            {
                this.lblMensagem.Text = "Informe o título do Dashboard.";
            }
            else
            {
                this.Salvar();
            }
        }

        /// <summary>
        /// Cria o Dashboard com o proximo ID (o maior mais um) e o titulo digitado.
        /// </summary>
        protected virtual void Salvar()
        {
            int id = Convert.ToInt32(Conexao.Executar("SELECT COALESCE(MAX(IDDASHBOARD), 0) + 1 FROM BIDASHBOARDS", true));
            Conexao.Executar("INSERT INTO BIDASHBOARDS (IDDASHBOARD, DESCRICAOTITULO) VALUES ({0}, {1})", false, id, this.txtTitulo.Text);

            this.Text = this.txtTitulo.Text;
            this.Name = id.ToString();
            this.DialogResult = DialogResult.Yes;
        }
    }
}
