namespace CosteoDePedimentos
{
    partial class frmUsuarios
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsuarios));
            this.label1 = new System.Windows.Forms.Label();
            this.txtNombreUsuario = new System.Windows.Forms.TextBox();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.toolSubMenuUsuarios = new System.Windows.Forms.ToolStrip();
            this.toolBtnAgregar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTxtCampoBuscar = new System.Windows.Forms.ToolStripTextBox();
            this.toolBtnBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnEditar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnEliminar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnCancelar = new System.Windows.Forms.ToolStripButton();
            this.toolBtnAceptar = new System.Windows.Forms.ToolStripButton();
            this.txtConfirmarPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbCatalogos = new System.Windows.Forms.CheckBox();
            this.chbReportes = new System.Windows.Forms.CheckBox();
            this.chbOpcionesAvanzadas = new System.Windows.Forms.CheckBox();
            this.chbAyuda = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolSubMenuUsuarios.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nombre:";
            // 
            // txtNombreUsuario
            // 
            this.txtNombreUsuario.Enabled = false;
            this.txtNombreUsuario.Location = new System.Drawing.Point(122, 51);
            this.txtNombreUsuario.Name = "txtNombreUsuario";
            this.txtNombreUsuario.Size = new System.Drawing.Size(282, 20);
            this.txtNombreUsuario.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtNombreUsuario, "Nombre completo del usuario");
            // 
            // txtUsuario
            // 
            this.txtUsuario.Enabled = false;
            this.txtUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuario.Location = new System.Drawing.Point(84, 22);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(125, 20);
            this.txtUsuario.TabIndex = 8;
            this.toolTip1.SetToolTip(this.txtUsuario, "Nombre de usuario para iniciar sesión");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(17, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Usuario";
            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(131, 61);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(78, 20);
            this.txtPassword.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(17, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Contraseña";
            // 
            // toolSubMenuUsuarios
            // 
            this.toolSubMenuUsuarios.BackColor = System.Drawing.Color.DimGray;
            this.toolSubMenuUsuarios.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolSubMenuUsuarios.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnAgregar,
            this.toolStripSeparator3,
            this.toolTxtCampoBuscar,
            this.toolBtnBuscar,
            this.toolStripSeparator1,
            this.toolBtnEditar,
            this.toolStripSeparator2,
            this.toolBtnEliminar,
            this.toolStripSeparator4,
            this.toolBtnCancelar,
            this.toolBtnAceptar});
            this.toolSubMenuUsuarios.Location = new System.Drawing.Point(0, 0);
            this.toolSubMenuUsuarios.Name = "toolSubMenuUsuarios";
            this.toolSubMenuUsuarios.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolSubMenuUsuarios.Size = new System.Drawing.Size(414, 25);
            this.toolSubMenuUsuarios.TabIndex = 26;
            this.toolSubMenuUsuarios.Text = "toolStrip1";
            // 
            // toolBtnAgregar
            // 
            this.toolBtnAgregar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnAgregar.Image = global::CosteoDePedimentos.Properties.Resources.toolAgregar;
            this.toolBtnAgregar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnAgregar.Name = "toolBtnAgregar";
            this.toolBtnAgregar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnAgregar.Text = "Agregar";
            this.toolBtnAgregar.ToolTipText = " - Agregar";
            this.toolBtnAgregar.Click += new System.EventHandler(this.toolBtnAgregar_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolTxtCampoBuscar
            // 
            this.toolTxtCampoBuscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolTxtCampoBuscar.Name = "toolTxtCampoBuscar";
            this.toolTxtCampoBuscar.Size = new System.Drawing.Size(100, 25);
            this.toolTxtCampoBuscar.ToolTipText = "Usuario";
            this.toolTxtCampoBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolTxtCampoBuscar_KeyPress);
            // 
            // toolBtnBuscar
            // 
            this.toolBtnBuscar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnBuscar.Image = global::CosteoDePedimentos.Properties.Resources.toolBuscar;
            this.toolBtnBuscar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnBuscar.Name = "toolBtnBuscar";
            this.toolBtnBuscar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnBuscar.Text = "Buscar";
            this.toolBtnBuscar.ToolTipText = " - Buscar";
            this.toolBtnBuscar.Click += new System.EventHandler(this.toolBtnBuscar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnEditar
            // 
            this.toolBtnEditar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnEditar.Enabled = false;
            this.toolBtnEditar.Image = global::CosteoDePedimentos.Properties.Resources.toolEditar;
            this.toolBtnEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnEditar.Name = "toolBtnEditar";
            this.toolBtnEditar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnEditar.Text = "Editar";
            this.toolBtnEditar.ToolTipText = " - Editar";
            this.toolBtnEditar.Click += new System.EventHandler(this.toolBtnEditar_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnEliminar
            // 
            this.toolBtnEliminar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnEliminar.Enabled = false;
            this.toolBtnEliminar.Image = global::CosteoDePedimentos.Properties.Resources.toolEliminar;
            this.toolBtnEliminar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnEliminar.Name = "toolBtnEliminar";
            this.toolBtnEliminar.Size = new System.Drawing.Size(23, 22);
            this.toolBtnEliminar.Text = "Eliminar";
            this.toolBtnEliminar.ToolTipText = " - Eliminar";
            this.toolBtnEliminar.Click += new System.EventHandler(this.toolBtnEliminar_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBtnCancelar
            // 
            this.toolBtnCancelar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnCancelar.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.toolBtnCancelar.Image = global::CosteoDePedimentos.Properties.Resources.toolCancelar;
            this.toolBtnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnCancelar.Name = "toolBtnCancelar";
            this.toolBtnCancelar.Size = new System.Drawing.Size(73, 22);
            this.toolBtnCancelar.Text = "Cancelar";
            this.toolBtnCancelar.Click += new System.EventHandler(this.toolBtnCancelar_Click);
            // 
            // toolBtnAceptar
            // 
            this.toolBtnAceptar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnAceptar.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.toolBtnAceptar.Image = global::CosteoDePedimentos.Properties.Resources.toolAceptar;
            this.toolBtnAceptar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnAceptar.Name = "toolBtnAceptar";
            this.toolBtnAceptar.Size = new System.Drawing.Size(68, 22);
            this.toolBtnAceptar.Text = "Aceptar";
            this.toolBtnAceptar.Click += new System.EventHandler(this.toolBtnAceptar_Click);
            // 
            // txtConfirmarPassword
            // 
            this.txtConfirmarPassword.Enabled = false;
            this.txtConfirmarPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConfirmarPassword.Location = new System.Drawing.Point(131, 87);
            this.txtConfirmarPassword.Name = "txtConfirmarPassword";
            this.txtConfirmarPassword.PasswordChar = '●';
            this.txtConfirmarPassword.Size = new System.Drawing.Size(78, 20);
            this.txtConfirmarPassword.TabIndex = 28;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(17, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Confirmar contraseña";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Permisos de acceso";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUsuario);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtConfirmarPassword);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(180, 94);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 123);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos de acceso";
            // 
            // chbCatalogos
            // 
            this.chbCatalogos.AutoSize = true;
            this.chbCatalogos.Enabled = false;
            this.chbCatalogos.Location = new System.Drawing.Point(29, 139);
            this.chbCatalogos.Name = "chbCatalogos";
            this.chbCatalogos.Size = new System.Drawing.Size(73, 17);
            this.chbCatalogos.TabIndex = 32;
            this.chbCatalogos.Text = "Catálogos";
            this.chbCatalogos.UseVisualStyleBackColor = true;
            // 
            // chbReportes
            // 
            this.chbReportes.AutoSize = true;
            this.chbReportes.Enabled = false;
            this.chbReportes.Location = new System.Drawing.Point(29, 207);
            this.chbReportes.Name = "chbReportes";
            this.chbReportes.Size = new System.Drawing.Size(69, 17);
            this.chbReportes.TabIndex = 33;
            this.chbReportes.Text = "Reportes";
            this.chbReportes.UseVisualStyleBackColor = true;
            this.chbReportes.Visible = false;
            // 
            // chbOpcionesAvanzadas
            // 
            this.chbOpcionesAvanzadas.AutoSize = true;
            this.chbOpcionesAvanzadas.Enabled = false;
            this.chbOpcionesAvanzadas.Location = new System.Drawing.Point(29, 162);
            this.chbOpcionesAvanzadas.Name = "chbOpcionesAvanzadas";
            this.chbOpcionesAvanzadas.Size = new System.Drawing.Size(127, 17);
            this.chbOpcionesAvanzadas.TabIndex = 34;
            this.chbOpcionesAvanzadas.Text = "Opciones avanzadas";
            this.chbOpcionesAvanzadas.UseVisualStyleBackColor = true;
            // 
            // chbAyuda
            // 
            this.chbAyuda.AutoSize = true;
            this.chbAyuda.Enabled = false;
            this.chbAyuda.Location = new System.Drawing.Point(29, 184);
            this.chbAyuda.Name = "chbAyuda";
            this.chbAyuda.Size = new System.Drawing.Size(56, 17);
            this.chbAyuda.TabIndex = 35;
            this.chbAyuda.Text = "Ayuda";
            this.chbAyuda.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CosteoDePedimentos.Properties.Resources.contenidoUsuario;
            this.pictureBox1.Location = new System.Drawing.Point(12, 37);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 62);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // frmUsuarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(414, 238);
            this.Controls.Add(this.chbAyuda);
            this.Controls.Add(this.chbOpcionesAvanzadas);
            this.Controls.Add(this.chbReportes);
            this.Controls.Add(this.chbCatalogos);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.toolSubMenuUsuarios);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtNombreUsuario);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUsuarios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Usuarios";
            this.Load += new System.EventHandler(this.frmUsuarios_Load);
            this.toolSubMenuUsuarios.ResumeLayout(false);
            this.toolSubMenuUsuarios.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNombreUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolSubMenuUsuarios;
        private System.Windows.Forms.ToolStripButton toolBtnAgregar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox toolTxtCampoBuscar;
        private System.Windows.Forms.ToolStripButton toolBtnBuscar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBtnEditar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolBtnEliminar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolBtnCancelar;
        private System.Windows.Forms.ToolStripButton toolBtnAceptar;
        private System.Windows.Forms.TextBox txtConfirmarPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbCatalogos;
        private System.Windows.Forms.CheckBox chbReportes;
        private System.Windows.Forms.CheckBox chbOpcionesAvanzadas;
        private System.Windows.Forms.CheckBox chbAyuda;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
