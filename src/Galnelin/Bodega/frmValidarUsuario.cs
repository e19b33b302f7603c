/*
 * Checks a supervisor's user name and password by opening and closing a second connection built
 * from the main connection string with the typed user and password. On success User holds the
 * trimmed name and the dialog closes with OK; on any failure one message is shown and the dialog
 * stays open.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega
{
    /// <summary>
    /// A supervisor signs in with a database user and password; User holds who signed in.
    /// </summary>
    public class frmValidarUsuario : Form
    {
        private PgSqlConnection psConnection;
        private TextBox txtUsuario;
        private TextBox txtClave;
        public string User;

        public frmValidarUsuario(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // The pattern ignores case and replaces the whole User Id= or Username= pair up to
                // the next semicolon, so the rest of the connection settings stay as they are.
                PgSqlConnection cnSupervisor = new PgSqlConnection(Regex.Replace(psConnection.ConnectionString, "(?i)(User Id|Username)=[^;]*", "User Id=" + txtUsuario.Text.Trim()));
                cnSupervisor.Password = txtClave.Text;
                cnSupervisor.Open();
                cnSupervisor.Close();
                User = txtUsuario.Text.Trim();
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                // Any exception, whether a wrong password or an unreachable server, ends here with
                // the same message.
                CajaDialogo.Error("Usuario o contraseña incorrectos.");
            }
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(300, 110);
            txtUsuario = new TextBox { Name = "txtUsuario", Location = new Point(100, 12), Size = new Size(188, 21) };
            txtClave = new TextBox { Name = "txtClave", Location = new Point(100, 40), Size = new Size(188, 21), UseSystemPasswordChar = true };
            Button cmdAceptar = new Button { Name = "cmdAceptar", Text = "Aceptar", Location = new Point(112, 72), Size = new Size(85, 28) };
            Button cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(203, 72), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { new Label { Text = "Usuario:", Location = new Point(12, 15), AutoSize = true }, txtUsuario,
                new Label { Text = "Contraseña:", Location = new Point(12, 43), AutoSize = true }, txtClave, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
            Name = "frmValidarUsuario";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Autorización de Supervisor";
        }
    }
}
