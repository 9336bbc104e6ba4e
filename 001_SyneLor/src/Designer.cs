/*
 * Hosts a full-screen DevExpress dashboard designer that reads and writes dashboard XML stored as
 * text in a database. The constructor sets the thread culture from configuration. It then loads
 * the stored dashboard for a given ID from BIDASHBOARDS, or, when the ID is empty, the template in
 * row 1 of BISISTEMA. Program.Banco selects the Oracle unmanaged, Oracle managed or SQL Server
 * provider, and each branch repeats the same steps. The Load_ flag set there decides how the
 * saving handler writes: a direct update of the known row, or a naming dialog first, after which
 * Load_ turns true and title editing is enabled.
 */
namespace SyneLor
{
    using System;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Classe para criar formulario que desenha o Dashboard.
    /// </summary>
    public partial class Designer : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Construor da classe onde é passado o ID do Dashboard que será editado.
        /// <para>.</para>
        /// </summary>
        /// <param name="id">ID do dashboard que será editado.</param>
        /// <param name="titulo">Titulo do Dashboard que será Editado.</param>
        public Designer(string id, string titulo)
        {
            // Both cultures come from the Linguagem app setting; a missing or unknown culture name
            // throws, and the catch leaves the thread's current cultures as they were.
            try
            {
                
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(ConfigurationManager.AppSettings["Linguagem"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(ConfigurationManager.AppSettings["Linguagem"]);
            }
            catch(Exception erro)
            {

            }
            
            this.WindowState = FormWindowState.Maximized;
            this.InitializeComponent();
            // The maximized state with no border makes the form fill the screen;
            // pictureBox2_DoubleClick toggles between this state and a sizable window.
            this.FormBorderStyle = FormBorderStyle.None;
            this.TITULO = titulo;
            this.dashboardDesigner1.Dashboard.Title.Text = this.TITULO;

            // Only a Program.IdPermissao of 1 shows the data source ribbon page; every other value
            // hides it.
            if (Program.IdPermissao == 1)
            {
                this.dataSourceRibbonPage1.Visible = true;
            }
            else
            {
                this.dataSourceRibbonPage1.Visible = false;
            }

            // A non-empty id means editing an existing dashboard; an empty one starts a new
            // dashboard from the shared template.
            if (id != string.Empty)
            {
                // Any failure in this block, such as an id that is not an integer, a missing row
                // or a connection error, is caught and discarded, so Load_ and the title-edit
                // button are never switched on and the designer stays open as initialized.
                try
                {
                    // Program.Banco must be exactly ORACLE, ORACLEMANAGED or SQL; any other value
                    // skips loading entirely.
                    if (Program.Banco == "ORACLE")
                    {
                        // ID is parsed before connecting, so a non-numeric id fails here without
                        // opening a connection.
                        this.ID = Convert.ToInt32(id);
                        using Oracle.DataAccess.Client.OracleConnection cnn = new Oracle.DataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();

                        Oracle.DataAccess.Client.OracleDataReader Reader = new Oracle.DataAccess.Client.OracleCommand("SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + this.ID, cnn).ExecuteReader();
                        // The result of Read is not checked; with no matching row GetString throws
                        // and the catch below takes over.
                        Reader.Read();

                        // ARQUIVO holds the dashboard XML as text, so it is turned into UTF-8
                        // bytes in a new stream whose position starts at zero, ready for
                        // LoadDashboard.
                        MemoryStream Buffer = new MemoryStream(Encoding.UTF8.GetBytes(Reader.GetString(0)));
                        this.dashboardDesigner1.LoadDashboard(Buffer);
                        this.xml = Buffer;

                        // Load_ true marks that a stored row exists for ID, which makes
                        // dashboardDesigner1_DashboardSaving update it directly; the title-edit
                        // button needs that ID too.
                        this.Load_ = true;
                        this.aaChamaEditaDashboard.Enabled = true;

                        cnn.Close();
                        cnn.Dispose();
                    }
                    else if (Program.Banco == "ORACLEMANAGED")
                    {
                        // Same steps as the ORACLE branch with the managed Oracle provider; only
                        // the client types differ.
                        this.ID = Convert.ToInt32(id);

                        using Oracle.ManagedDataAccess.Client.OracleConnection cnn = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();

                        Oracle.ManagedDataAccess.Client.OracleDataReader Reader = new Oracle.ManagedDataAccess.Client.OracleCommand("SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + this.ID, cnn).ExecuteReader();
                        Reader.Read();

                        MemoryStream Buffer = new MemoryStream(Encoding.UTF8.GetBytes(Reader.GetString(0)));
                        this.dashboardDesigner1.LoadDashboard(Buffer);
                        this.xml = Buffer;

                        this.Load_ = true;
                        this.aaChamaEditaDashboard.Enabled = true;

                        cnn.Close();
                        cnn.Dispose();

                    }
                    else if (Program.Banco == "SQL")
                    {
                        this.ID = Convert.ToInt32(id);

                        using System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(Program.DataBase);
                        cnn.Open();

                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT ARQUIVO FROM BIDASHBOARDS WHERE IDDASHBOARD = " + this.ID, cnn);

                        // ExecuteScalar returns the first column of the first row; with no row it
                        // returns null, ToString throws and the catch below takes over.
                        MemoryStream Buffer = new MemoryStream(Encoding.UTF8.GetBytes(cmd.ExecuteScalar().ToString()));
                        this.dashboardDesigner1.LoadDashboard(Buffer);
                        this.xml = Buffer;

                        this.Load_ = true;
                        this.aaChamaEditaDashboard.Enabled = true;
                        cnn.Close();

                        cnn.Dispose();
                    }
                    
                }
                catch (Exception erro)
                {
                }
            }
            else
            {
                try
                {
                    // The template comes from the DATASOURCE column of BISISTEMA row 1, read the
                    // same way in all three branches.
                    if (Program.Banco == "ORACLE")
                    {
                        Oracle.DataAccess.Client.OracleConnection cnn = new Oracle.DataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();

                        Oracle.DataAccess.Client.OracleDataReader Reader = new Oracle.DataAccess.Client.OracleCommand("SELECT DATASOURCE FROM BISISTEMA WHERE ID = 1", cnn).ExecuteReader();
                        Reader.Read();

                        MemoryStream Buffer = new MemoryStream(Encoding.UTF8.GetBytes(Reader.GetString(0)));
                        this.dashboardDesigner1.LoadDashboard(Buffer);
                        // Load_ false means no BIDASHBOARDS row is tied to this dashboard yet, so
                        // the first save goes through the naming dialog, and title editing stays
                        // disabled since ID has not been set.
                        this.Load_ = false;
                        this.aaChamaEditaDashboard.Enabled = false;

                        cnn.Close();
                        cnn.Dispose();
                    }
                    else if (Program.Banco == "ORACLEMANAGED")
                    {
                        Oracle.ManagedDataAccess.Client.OracleConnection cnn = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();

                        Oracle.ManagedDataAccess.Client.OracleDataReader Reader = new Oracle.ManagedDataAccess.Client.OracleCommand("SELECT DATASOURCE FROM BISISTEMA WHERE ID = 1", cnn).ExecuteReader();
                        Reader.Read();

                        MemoryStream Buffer = new MemoryStream(Encoding.UTF8.GetBytes(Reader.GetString(0)));
                        this.dashboardDesigner1.LoadDashboard(Buffer);
                        this.Load_ = false;
                        this.aaChamaEditaDashboard.Enabled = false;

                        cnn.Close();
                        cnn.Dispose();
                    }
                    else if (Program.Banco == "SQL")
                    {
                        System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(Program.DataBase);
                        cnn.Open();
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT DATASOURCE FROM BISISTEMA WHERE ID = 1", cnn);
                        // As in the edit path, a missing template row makes ExecuteScalar return
                        // null and the catch leaves the designer as initialized.
                        MemoryStream Buffer = new MemoryStream(Encoding.UTF8.GetBytes(cmd.ExecuteScalar().ToString()));
                        Buffer.Position = 0;
                        this.dashboardDesigner1.LoadDashboard(Buffer);

                        this.Load_ = false;
                        this.aaChamaEditaDashboard.Enabled = false;
                        cnn.Close();
                        cnn.Dispose();
                    }
                    
                }
                catch (Exception erro)
                {
                }
                
            }
        }

        /// <summary>
        /// Metodo chamado automaticamente pelo componente do Dashboard para gerenciar salvar.
        /// </summary>
        /// <param name="sender">Componente que chamou o Evento.</param>
        /// <param name="e">Dados devolvidos pelo componente.</param>
        public void dashboardDesigner1_DashboardSaving(object sender, DevExpress.DashboardWin.DashboardSavingEventArgs e)
        {
            // Load_ picks the save path: true updates the row for the ID set in the constructor or
            // by an earlier save; false asks for a name first.
            if (this.Load_)
            {
                // Only the plain Save command is handled here; for any other command on a loaded
                // dashboard the handler returns without setting Handled.
                if (e.Command == DevExpress.DashboardWin.DashboardSaveCommand.Save)
                {
                    MemoryStream stream = new MemoryStream();
                    // The dashboard is serialized to XML in memory and rewound to position 0 so
                    // the reader returns the whole document as one string.
                    this.dashboardDesigner1.Dashboard.SaveToXml(stream);
                    stream.Position = 0;
                    string xml = new StreamReader(stream).ReadToEnd();

                    if (Program.Banco == "ORACLE")
                    {
                        using Oracle.DataAccess.Client.OracleConnection cnn = new Oracle.DataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();
                        // The XML goes through the bind variable :text typed as a CLOB and is
                        // assigned inside a PL/SQL block, so text of any length reaches ARQUIVO as
                        // a parameter; only the integer ID is joined into the statement.
                        Oracle.DataAccess.Client.OracleCommand cmd = new Oracle.DataAccess.Client.OracleCommand(" declare  texto clob := :text; BEGIN " +
                                    " UPDATE BIDASHBOARDS SET ARQUIVO = texto WHERE IDDASHBOARD = " + this.ID + "; END ;", cnn);
                        cmd.Parameters.Add("text", Oracle.DataAccess.Client.OracleDbType.Clob).Value = xml;
                        cmd.ExecuteNonQuery();

                        cnn.Close();
                        cnn.Dispose();
                    }
                    else if (Program.Banco == "ORACLEMANAGED")
                    {
                        using Oracle.ManagedDataAccess.Client.OracleConnection cnn = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();
                        Oracle.ManagedDataAccess.Client.OracleCommand cmd = new Oracle.ManagedDataAccess.Client.OracleCommand(" declare  texto clob := :text; BEGIN " +
                                    " UPDATE BIDASHBOARDS SET ARQUIVO = texto WHERE IDDASHBOARD = " + this.ID + "; END ;", cnn);
                        cmd.Parameters.Add("text", Oracle.ManagedDataAccess.Client.OracleDbType.Clob).Value = xml;
                        cmd.ExecuteNonQuery();

                        cnn.Close();
                        cnn.Dispose();
                    }
                    else if (Program.Banco == "SQL")
                    {
                        using System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(Program.DataBase);
                        cnn.Open();
                        // SQL Server equivalent: the XML is passed as the VarChar parameter text
                        // and copied into a VARCHAR(MAX) variable before the update.
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(" DECLARE @texto VARCHAR(MAX) = @text; BEGIN " +
                                    " UPDATE BIDASHBOARDS SET ARQUIVO = @texto WHERE IDDASHBOARD = " + this.ID + " END ", cnn);
                        cmd.Parameters.Add("text", System.Data.SqlDbType.VarChar).Value = xml;
                        cmd.ExecuteNonQuery();

                        cnn.Close();
                        cnn.Dispose();

                    }
                    // Handled tells the designer that the save was carried out here.
                    e.Handled = true;
                }
                     
            }
            else
            {
                // DashboardSalvar is shown modally; only a Yes result saves, and its Text and Name
                // are read afterwards as the new title and the row ID.
                DashboardSalvar Dashboard = new DashboardSalvar();

                if (Dashboard.ShowDialog() == DialogResult.Yes)
                {
                    // The title is set before serializing so the stored XML carries the name
                    // chosen in the dialog; for example, a dialog with Text Sales and Name 42
                    // writes XML titled Sales into the row with IDDASHBOARD 42.
                    this.dashboardDesigner1.Dashboard.Title.Text = Dashboard.Text;
                    MemoryStream stream = new MemoryStream();
                    this.dashboardDesigner1.Dashboard.SaveToXml(stream);
                    stream.Position = 0;
                    string xml = new StreamReader(stream).ReadToEnd();

                    if (Program.Banco == "ORACLE")
                    {
                        using Oracle.DataAccess.Client.OracleConnection cnn = new Oracle.DataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();
                        // Name must hold an integer string; Convert.ToInt32 throws otherwise and,
                        // with no catch here, the exception leaves this handler before the update
                        // runs, with Load_ still false.
                        this.ID = Convert.ToInt32(Dashboard.Name);
                        Oracle.DataAccess.Client.OracleCommand cmd = new Oracle.DataAccess.Client.OracleCommand(" declare  texto clob := :text; BEGIN " +
                                    " UPDATE BIDASHBOARDS SET ARQUIVO = texto WHERE IDDASHBOARD = " + this.ID + "; END ;", cnn);
                        cmd.Parameters.Add("text", Oracle.DataAccess.Client.OracleDbType.Clob).Value = xml;
                        cmd.ExecuteNonQuery();
                        cnn.Close();
                        cnn.Dispose();
                    }
                    if (Program.Banco == "ORACLEMANAGED")
                    {
                        using Oracle.ManagedDataAccess.Client.OracleConnection cnn = new Oracle.ManagedDataAccess.Client.OracleConnection(Program.DataBase);
                        cnn.Open();
                        // As in the ORACLE branch, ID is replaced by the dialog's Name only after
                        // the connection opens, inside the provider branch.
                        this.ID = Convert.ToInt32(Dashboard.Name);
                        Oracle.ManagedDataAccess.Client.OracleCommand cmd = new Oracle.ManagedDataAccess.Client.OracleCommand(" declare  texto clob := :text; BEGIN " +
                                    " UPDATE BIDASHBOARDS SET ARQUIVO = texto WHERE IDDASHBOARD = " + this.ID + "; END ;", cnn);
                        cmd.Parameters.Add("text", Oracle.ManagedDataAccess.Client.OracleDbType.Clob).Value = xml;
                        cmd.ExecuteNonQuery();
                        cnn.Close();
                        cnn.Dispose();
                    }
                    else if (Program.Banco == "SQL")
                    {
                        using System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(Program.DataBase);
                        cnn.Open();
                        this.ID = Convert.ToInt32(Dashboard.Name);
                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(" declare  @texto VARCHAR(MAX) = @text; BEGIN " +
                                    " UPDATE BIDASHBOARDS SET ARQUIVO = @texto WHERE IDDASHBOARD = " + this.ID + " END ", cnn);
                        
                        cmd.Parameters.Add("text", System.Data.SqlDbType.VarChar).Value = xml;
                        cmd.ExecuteNonQuery();
                        cnn.Close();
                        cnn.Dispose();
                    }

                    // Only once the row holds the dashboard do later saves take the direct update
                    // path above and the title-edit button become usable, the same state the
                    // constructor sets after loading a stored dashboard.
                    this.Load_ = this.aaChamaEditaDashboard.Enabled = true;
                    e.Handled = true;
                }
                // Handled is set whatever the dialog returned, so cancelling the dialog also marks
                // the save as handled with nothing written.
                e.Handled = true;
            }
            
        }

        /// <summary>
        /// Fechar Formulario.
        /// </summary>
        /// <param name="sender">Componente que chamou o Evento.</param>
        /// <param name="e">Dados devolvidos pelo componente.</param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes the form without triggering any save.
            this.Close();
        }

        /// <summary>
        /// Trigger para alterar o estado da janela de janela para maximizado ou vice versa.
        /// </summary>
        /// <param name="sender">Componente que chamou o Evento.</param>
        /// <param name="e">Dados devolvidos pelo componente.</param>
        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            // A sizable border means the window is in its 1000 by 500 restored state, so the
            // double click returns it to borderless and maximized; otherwise it switches to that
            // restored state.
            if (this.FormBorderStyle == FormBorderStyle.Sizable)
            {
                // In both directions the window passes through Minimized before the border style
                // and size change.
                this.WindowState = FormWindowState.Minimized;
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Size = new System.Drawing.Size(1000, 500);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Chama formulario para editar titulo do Dashboard.
        /// </summary>
        /// <param name="sender">Componente que chamou o Evento.</param>
        /// <param name="e">Dados devolvidos pelo componente.</param>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog receives the ID of the stored row, which is why this button is enabled
            // only once Load_ is true.
            DashboardEditar Dashboard = new DashboardEditar(this.ID);
            Dashboard.ShowDialog();
            // The dialog's Text is copied to the title however the dialog was closed.
            this.dashboardDesigner1.Dashboard.Title.Text = Dashboard.Text;
        }

        /// <summary>
        /// Libera recursos.
        /// </summary>
        /// <param name="disposing">Bool para liberar os recursos.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; the base form's cleanup
            // then runs in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
