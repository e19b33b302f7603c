namespace Mayoreo.Formulario
{
    partial class frmSincronizadorDatosMayoreo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSincronizadorDatosMayoreo));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblArchivoActual = new Infragistics.Win.Misc.UltraLabel();
            this.BarraProgresoArchivo = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRegistroActual = new Infragistics.Win.Misc.UltraLabel();
            this.barraProgresoRegistro = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.cmdIniciar = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblContadorArchivo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblContadorRegistro = new Infragistics.Win.Misc.UltraLabel();
            this.Trabajador = new System.ComponentModel.BackgroundWorker();
            this.cmdInterrumpir = new Infragistics.Win.Misc.UltraButton();
            this.lblEncriptando = new Infragistics.Win.Misc.UltraLabel();
            this.Temporizador = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(17, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(313, 18);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Procesando Archivo:";
            // 
            // lblArchivoActual
            // 
            this.lblArchivoActual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArchivoActual.Location = new System.Drawing.Point(138, 21);
            this.lblArchivoActual.Name = "lblArchivoActual";
            this.lblArchivoActual.Size = new System.Drawing.Size(157, 18);
            this.lblArchivoActual.TabIndex = 1;
            this.lblArchivoActual.Text = "file.txt";
            // 
            // BarraProgresoArchivo
            // 
            this.BarraProgresoArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BarraProgresoArchivo.Location = new System.Drawing.Point(17, 35);
            this.BarraProgresoArchivo.Name = "BarraProgresoArchivo";
            this.BarraProgresoArchivo.Size = new System.Drawing.Size(399, 23);
            this.BarraProgresoArchivo.TabIndex = 2;
            this.BarraProgresoArchivo.Text = "[Formatted]";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(17, 62);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(313, 18);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Descargando Registro:";
            // 
            // lblRegistroActual
            // 
            this.lblRegistroActual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegistroActual.Location = new System.Drawing.Point(138, 62);
            this.lblRegistroActual.Name = "lblRegistroActual";
            this.lblRegistroActual.Size = new System.Drawing.Size(157, 18);
            this.lblRegistroActual.TabIndex = 4;
            this.lblRegistroActual.Text = "file.txt";
            // 
            // barraProgresoRegistro
            // 
            this.barraProgresoRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barraProgresoRegistro.Location = new System.Drawing.Point(17, 77);
            this.barraProgresoRegistro.Name = "barraProgresoRegistro";
            this.barraProgresoRegistro.Size = new System.Drawing.Size(399, 23);
            this.barraProgresoRegistro.TabIndex = 5;
            this.barraProgresoRegistro.Text = "[Formatted]";
            // 
            // cmdIniciar
            // 
            this.cmdIniciar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdIniciar.Appearance = appearance1;
            this.cmdIniciar.Location = new System.Drawing.Point(301, 122);
            this.cmdIniciar.Name = "cmdIniciar";
            this.cmdIniciar.Size = new System.Drawing.Size(115, 41);
            this.cmdIniciar.TabIndex = 8;
            this.cmdIniciar.Tag = "Interrumpir";
            this.cmdIniciar.Text = "Iniciar";
            this.cmdIniciar.Click += new System.EventHandler(this.cmdIniciar_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.barraProgresoRegistro);
            this.ultraGroupBox1.Controls.Add(this.lblContadorRegistro);
            this.ultraGroupBox1.Controls.Add(this.cmdInterrumpir);
            this.ultraGroupBox1.Controls.Add(this.BarraProgresoArchivo);
            this.ultraGroupBox1.Controls.Add(this.lblContadorArchivo);
            this.ultraGroupBox1.Controls.Add(this.lblArchivoActual);
            this.ultraGroupBox1.Controls.Add(this.lblRegistroActual);
            this.ultraGroupBox1.Controls.Add(this.cmdIniciar);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.lblEncriptando);
            this.ultraGroupBox1.Location = new System.Drawing.Point(98, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(422, 168);
            this.ultraGroupBox1.TabIndex = 9;
            // 
            // lblContadorArchivo
            // 
            this.lblContadorArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextHAlignAsString = "Right";
            this.lblContadorArchivo.Appearance = appearance2;
            this.lblContadorArchivo.Location = new System.Drawing.Point(301, 21);
            this.lblContadorArchivo.Name = "lblContadorArchivo";
            this.lblContadorArchivo.Size = new System.Drawing.Size(115, 18);
            this.lblContadorArchivo.TabIndex = 9;
            this.lblContadorArchivo.Text = "0/0";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPictureBox1.Appearance = appearance3;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(5, 12);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(87, 168);
            this.ultraPictureBox1.TabIndex = 6;
            // 
            // lblContadorRegistro
            // 
            this.lblContadorRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.TextHAlignAsString = "Right";
            this.lblContadorRegistro.Appearance = appearance4;
            this.lblContadorRegistro.Location = new System.Drawing.Point(301, 62);
            this.lblContadorRegistro.Name = "lblContadorRegistro";
            this.lblContadorRegistro.Size = new System.Drawing.Size(115, 18);
            this.lblContadorRegistro.TabIndex = 11;
            this.lblContadorRegistro.Text = "0/0";
            // 
            // Trabajador
            // 
            this.Trabajador.WorkerReportsProgress = true;
            this.Trabajador.WorkerSupportsCancellation = true;
            this.Trabajador.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Trabajador_DoWork);
            this.Trabajador.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Trabajador_RunWorkerCompleted);
            // 
            // cmdInterrumpir
            // 
            this.cmdInterrumpir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdInterrumpir.Appearance = appearance5;
            this.cmdInterrumpir.Location = new System.Drawing.Point(180, 122);
            this.cmdInterrumpir.Name = "cmdInterrumpir";
            this.cmdInterrumpir.Size = new System.Drawing.Size(115, 41);
            this.cmdInterrumpir.TabIndex = 10;
            this.cmdInterrumpir.Tag = "";
            this.cmdInterrumpir.Text = "Interrumpir";
            this.cmdInterrumpir.Visible = false;
            this.cmdInterrumpir.Click += new System.EventHandler(this.cmdInterrumpir_Click);
            // 
            // lblEncriptando
            // 
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.Red;
            this.lblEncriptando.Appearance = appearance6;
            this.lblEncriptando.Location = new System.Drawing.Point(17, 105);
            this.lblEncriptando.Name = "lblEncriptando";
            this.lblEncriptando.Size = new System.Drawing.Size(167, 18);
            this.lblEncriptando.TabIndex = 12;
            this.lblEncriptando.Text = "Encriptando Información...";
            this.lblEncriptando.Visible = false;
            // 
            // Temporizador
            // 
            this.Temporizador.Tick += new System.EventHandler(this.Temporizador_Tick);
            // 
            // frmSincronizadorDatosMayoreo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 189);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraPictureBox1);
            this.Name = "frmSincronizadorDatosMayoreo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sincronizador de Datos";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblArchivoActual;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar BarraProgresoArchivo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lblRegistroActual;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar barraProgresoRegistro;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraButton cmdIniciar;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblContadorArchivo;
        private Infragistics.Win.Misc.UltraLabel lblContadorRegistro;
        private System.ComponentModel.BackgroundWorker Trabajador;
        private Infragistics.Win.Misc.UltraButton cmdInterrumpir;
        private Infragistics.Win.Misc.UltraLabel lblEncriptando;
        private System.Windows.Forms.Timer Temporizador;
    }
}
