namespace CosteoDePedimentos
{
    partial class frmConexion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConexion));
            this.btnTest = new System.Windows.Forms.Button();
            this.lblContrasena = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.txtContrasena = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.tpcConexion = new System.Windows.Forms.TabControl();
            this.tpConexion = new System.Windows.Forms.TabPage();
            this.tpContpaqi = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblUsuCon = new System.Windows.Forms.Label();
            this.txtUsuCon = new System.Windows.Forms.TextBox();
            this.lblConCon = new System.Windows.Forms.Label();
            this.txtConCon = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUsuCom = new System.Windows.Forms.TextBox();
            this.txtConCom = new System.Windows.Forms.TextBox();
            this.lblUsuCom = new System.Windows.Forms.Label();
            this.lblConCom = new System.Windows.Forms.Label();
            this.tpcConexion.SuspendLayout();
            this.tpConexion.SuspendLayout();
            this.tpContpaqi.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            this.btnTest.Image = global::CosteoDePedimentos.Properties.Resources.cadena03;
            this.btnTest.Location = new System.Drawing.Point(264, 78);
            this.btnTest.Name = "btnTest";
            this.btnTest.Text = "✔";
            this.btnTest.Size = new System.Drawing.Size(33, 28);
            this.btnTest.TabIndex = 17;
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblContrasena
            // 
            this.lblContrasena.AutoSize = true;
            this.lblContrasena.Location = new System.Drawing.Point(139, 66);
            this.lblContrasena.Name = "lblContrasena";
            this.lblContrasena.Text = "Contraseña";
            this.lblContrasena.Size = new System.Drawing.Size(87, 16);
            this.lblContrasena.TabIndex = 16;
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(15, 66);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuario";
            this.lblUsuario.Size = new System.Drawing.Size(62, 16);
            this.lblUsuario.TabIndex = 15;
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(15, 13);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Text = "Servidor";
            this.lblServidor.Size = new System.Drawing.Size(67, 16);
            this.lblServidor.TabIndex = 14;
            // 
            // txtContrasena
            // 
            this.txtContrasena.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContrasena.Location = new System.Drawing.Point(142, 84);
            this.txtContrasena.Name = "txtContrasena";
            this.txtContrasena.Size = new System.Drawing.Size(116, 22);
            this.txtContrasena.TabIndex = 13;
            // 
            // txtUsuario
            // 
            this.txtUsuario.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(15, 84);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(116, 22);
            this.txtUsuario.TabIndex = 12;
            // 
            // txtServidor
            // 
            this.txtServidor.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServidor.Location = new System.Drawing.Point(15, 32);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(282, 22);
            this.txtServidor.TabIndex = 11;
            // 
            // btnSalir
            // 
            this.btnSalir.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Location = new System.Drawing.Point(251, 225);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Text = "Salir";
            this.btnSalir.Size = new System.Drawing.Size(82, 26);
            this.btnSalir.TabIndex = 10;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Location = new System.Drawing.Point(163, 225);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Size = new System.Drawing.Size(82, 26);
            this.btnAceptar.TabIndex = 9;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // tpcConexion
            // 
            this.tpcConexion.Controls.Add(this.tpConexion);
            this.tpcConexion.Controls.Add(this.tpContpaqi);
            this.tpcConexion.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpcConexion.Location = new System.Drawing.Point(12, 12);
            this.tpcConexion.Name = "tpcConexion";
            this.tpcConexion.SelectedIndex = 0;
            this.tpcConexion.Size = new System.Drawing.Size(321, 207);
            this.tpcConexion.TabIndex = 18;
            // 
            // tpConexion
            // 
            this.tpConexion.Controls.Add(this.lblServidor);
            this.tpConexion.Controls.Add(this.btnTest);
            this.tpConexion.Controls.Add(this.lblContrasena);
            this.tpConexion.Controls.Add(this.lblUsuario);
            this.tpConexion.Controls.Add(this.txtServidor);
            this.tpConexion.Controls.Add(this.txtUsuario);
            this.tpConexion.Controls.Add(this.txtContrasena);
            this.tpConexion.Location = new System.Drawing.Point(4, 25);
            this.tpConexion.Name = "tpConexion";
            this.tpConexion.Text = "Servidor SQL";
            this.tpConexion.Padding = new System.Windows.Forms.Padding(3);
            this.tpConexion.Size = new System.Drawing.Size(313, 178);
            this.tpConexion.TabIndex = 0;
            this.tpConexion.UseVisualStyleBackColor = true;
            // 
            // tpContpaqi
            // 
            this.tpContpaqi.Controls.Add(this.groupBox2);
            this.tpContpaqi.Controls.Add(this.groupBox1);
            this.tpContpaqi.Location = new System.Drawing.Point(4, 25);
            this.tpContpaqi.Name = "tpContpaqi";
            this.tpContpaqi.Text = "Comercial y contabilidad";
            this.tpContpaqi.Padding = new System.Windows.Forms.Padding(3);
            this.tpContpaqi.Size = new System.Drawing.Size(313, 178);
            this.tpContpaqi.TabIndex = 1;
            this.tpContpaqi.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblUsuCon);
            this.groupBox2.Controls.Add(this.txtUsuCon);
            this.groupBox2.Controls.Add(this.lblConCon);
            this.groupBox2.Controls.Add(this.txtConCon);
            this.groupBox2.Location = new System.Drawing.Point(6, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Contabilidad";
            this.groupBox2.Size = new System.Drawing.Size(301, 78);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // lblUsuCon
            // 
            this.lblUsuCon.AutoSize = true;
            this.lblUsuCon.Location = new System.Drawing.Point(3, 23);
            this.lblUsuCon.Name = "lblUsuCon";
            this.lblUsuCon.Text = "Usuario";
            this.lblUsuCon.Size = new System.Drawing.Size(62, 16);
            this.lblUsuCon.TabIndex = 8;
            // 
            // txtUsuCon
            // 
            this.txtUsuCon.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuCon.Location = new System.Drawing.Point(6, 43);
            this.txtUsuCon.Name = "txtUsuCon";
            this.txtUsuCon.Size = new System.Drawing.Size(138, 22);
            this.txtUsuCon.TabIndex = 2;
            // 
            // lblConCon
            // 
            this.lblConCon.AutoSize = true;
            this.lblConCon.Location = new System.Drawing.Point(154, 23);
            this.lblConCon.Name = "lblConCon";
            this.lblConCon.Text = "Contraseña";
            this.lblConCon.Size = new System.Drawing.Size(87, 16);
            this.lblConCon.TabIndex = 9;
            // 
            // txtConCon
            // 
            this.txtConCon.Location = new System.Drawing.Point(157, 43);
            this.txtConCon.Name = "txtConCon";
            this.txtConCon.Size = new System.Drawing.Size(138, 22);
            this.txtConCon.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUsuCom);
            this.groupBox1.Controls.Add(this.txtConCom);
            this.groupBox1.Controls.Add(this.lblUsuCom);
            this.groupBox1.Controls.Add(this.lblConCom);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Comercial";
            this.groupBox1.Size = new System.Drawing.Size(301, 78);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // txtUsuCom
            // 
            this.txtUsuCom.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuCom.Location = new System.Drawing.Point(6, 40);
            this.txtUsuCom.Name = "txtUsuCom";
            this.txtUsuCom.Size = new System.Drawing.Size(138, 22);
            this.txtUsuCom.TabIndex = 0;
            // 
            // txtConCom
            // 
            this.txtConCom.Location = new System.Drawing.Point(157, 40);
            this.txtConCom.Name = "txtConCom";
            this.txtConCom.Size = new System.Drawing.Size(138, 22);
            this.txtConCom.TabIndex = 1;
            // 
            // lblUsuCom
            // 
            this.lblUsuCom.AutoSize = true;
            this.lblUsuCom.Location = new System.Drawing.Point(3, 21);
            this.lblUsuCom.Name = "lblUsuCom";
            this.lblUsuCom.Text = "Usuario";
            this.lblUsuCom.Size = new System.Drawing.Size(62, 16);
            this.lblUsuCom.TabIndex = 6;
            // 
            // lblConCom
            // 
            this.lblConCom.AutoSize = true;
            this.lblConCom.Location = new System.Drawing.Point(154, 21);
            this.lblConCom.Name = "lblConCom";
            this.lblConCom.Text = "Contraseña";
            this.lblConCom.Size = new System.Drawing.Size(87, 16);
            this.lblConCom.TabIndex = 7;
            // 
            // frmConexion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(345, 260);
            this.Controls.Add(this.tpcConexion);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnAceptar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConexion";
            this.Text = "Configuración de conexión";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConexion_FormClosing);
            this.Load += new System.EventHandler(this.frmConexion_Load);
            this.tpcConexion.ResumeLayout(false);
            this.tpConexion.ResumeLayout(false);
            this.tpConexion.PerformLayout();
            this.tpContpaqi.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblContrasena;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.TextBox txtContrasena;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtServidor;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.TabControl tpcConexion;
        private System.Windows.Forms.TabPage tpConexion;
        private System.Windows.Forms.TabPage tpContpaqi;
        private System.Windows.Forms.Label lblConCon;
        private System.Windows.Forms.Label lblUsuCon;
        private System.Windows.Forms.Label lblConCom;
        private System.Windows.Forms.Label lblUsuCom;
        private System.Windows.Forms.TextBox txtConCon;
        private System.Windows.Forms.TextBox txtUsuCon;
        private System.Windows.Forms.TextBox txtConCom;
        private System.Windows.Forms.TextBox txtUsuCom;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
