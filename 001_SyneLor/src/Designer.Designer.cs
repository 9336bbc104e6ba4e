namespace SyneLor
{
    /// <summary>
    /// Componentes do formulario que desenha o Dashboard.
    /// </summary>
    public partial class Designer
    {
        /// <summary>
        /// Container dos componentes.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Componente que desenha o Dashboard.
        /// </summary>
        private DevExpress.DashboardWin.DashboardDesigner dashboardDesigner1;

        /// <summary>
        /// Pagina de fonte de dados, visivel apenas para a permissao 1.
        /// </summary>
        private DevExpress.DashboardWin.DataSourceRibbonPage dataSourceRibbonPage1;

        /// <summary>
        /// Botao que chama a edicao do titulo do Dashboard.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem aaChamaEditaDashboard;

        /// <summary>
        /// Barra com a pagina de fonte de dados e o botao de editar titulo.
        /// </summary>
        private System.Windows.Forms.MenuStrip ribbonControl1;

        /// <summary>
        /// Barra superior com o logo e o botao de fechar.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Logo; o duplo clique alterna entre tela cheia e janela.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox2;

        /// <summary>
        /// Botao de fechar.
        /// </summary>
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Titulo do Dashboard.
        /// </summary>
        private string TITULO;

        /// <summary>
        /// ID do Dashboard aberto.
        /// </summary>
        private int ID;

        /// <summary>
        /// Verdadeiro quando o Dashboard aberto ja tem linha em BIDASHBOARDS.
        /// </summary>
        private bool Load_;

        /// <summary>
        /// XML do Dashboard carregado.
        /// </summary>
        private System.IO.MemoryStream xml;

        /// <summary>
        /// Cria os componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dashboardDesigner1 = new DevExpress.DashboardWin.DashboardDesigner();
            this.ribbonControl1 = new System.Windows.Forms.MenuStrip();
            this.dataSourceRibbonPage1 = new DevExpress.DashboardWin.DataSourceRibbonPage();
            this.aaChamaEditaDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.ribbonControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dashboardDesigner1
            // 
            this.dashboardDesigner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardDesigner1.Name = "dashboardDesigner1";
            this.dashboardDesigner1.DashboardSaving += new DevExpress.DashboardWin.DashboardSavingEventHandler(this.dashboardDesigner1_DashboardSaving);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.dataSourceRibbonPage1, this.aaChamaEditaDashboard });
            this.ribbonControl1.Name = "ribbonControl1";
            // 
            // dataSourceRibbonPage1
            // 
            this.dataSourceRibbonPage1.Name = "dataSourceRibbonPage1";
            this.dataSourceRibbonPage1.Text = "Fonte de dados";
            // 
            // aaChamaEditaDashboard
            // 
            this.aaChamaEditaDashboard.Name = "aaChamaEditaDashboard";
            this.aaChamaEditaDashboard.Text = "Editar título";
            this.aaChamaEditaDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 40;
            this.panel1.Name = "panel1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Width = 120;
            this.pictureBox2.DoubleClick += new System.EventHandler(this.pictureBox2_DoubleClick);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button2.Name = "button2";
            this.button2.Text = "X";
            this.button2.Width = 40;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Designer
            // 
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Controls.Add(this.dashboardDesigner1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.panel1);
            this.MainMenuStrip = this.ribbonControl1;
            this.Name = "Designer";
            this.Text = "Designer";
            this.ribbonControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
