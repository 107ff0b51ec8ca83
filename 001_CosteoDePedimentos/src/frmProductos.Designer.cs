namespace CosteoDePedimentos
{
    partial class frmProductos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductos));
            this.toolSubMenuProductos = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTxtCampoBuscar = new System.Windows.Forms.ToolStripTextBox();
            this.toolBtnBuscar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnEditar = new System.Windows.Forms.ToolStripButton();
            this.toolBtnCancelar = new System.Windows.Forms.ToolStripButton();
            this.toolBtnAceptar = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkChn = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.txtPeso = new System.Windows.Forms.TextBox();
            this.chkIdn = new System.Windows.Forms.CheckBox();
            this.chkUsa = new System.Windows.Forms.CheckBox();
            this.chkKor = new System.Windows.Forms.CheckBox();
            this.chkPer = new System.Windows.Forms.CheckBox();
            this.chkMex = new System.Windows.Forms.CheckBox();
            this.chkTur = new System.Windows.Forms.CheckBox();
            this.chkIND = new System.Windows.Forms.CheckBox();
            this.txtProducto = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPieXCaj = new System.Windows.Forms.TextBox();
            this.lblPieXCaj = new System.Windows.Forms.Label();
            this.txtIVA = new System.Windows.Forms.TextBox();
            this.lblIVA = new System.Windows.Forms.Label();
            this.txtIEPS = new System.Windows.Forms.TextBox();
            this.lblIEPS = new System.Windows.Forms.Label();
            this.txtDTA = new System.Windows.Forms.TextBox();
            this.lblDTA = new System.Windows.Forms.Label();
            this.txtIGI = new System.Windows.Forms.TextBox();
            this.lblIGI = new System.Windows.Forms.Label();
            this.gbImpuestos = new System.Windows.Forms.GroupBox();
            this.toolSubMenuProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbImpuestos.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolSubMenuProductos
            // 
            this.toolSubMenuProductos.BackColor = System.Drawing.Color.DimGray;
            this.toolSubMenuProductos.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolSubMenuProductos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolTxtCampoBuscar,
            this.toolBtnBuscar,
            this.toolStripSeparator1,
            this.toolBtnEditar,
            this.toolBtnCancelar,
            this.toolBtnAceptar});
            this.toolSubMenuProductos.Location = new System.Drawing.Point(0, 0);
            this.toolSubMenuProductos.Name = "toolSubMenuProductos";
            this.toolSubMenuProductos.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolSubMenuProductos.Size = new System.Drawing.Size(506, 25);
            this.toolSubMenuProductos.TabIndex = 27;
            this.toolSubMenuProductos.Text = "toolStrip1";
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
            this.toolTxtCampoBuscar.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.toolTxtCampoBuscar.ToolTipText = "Producto";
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
            this.toolBtnBuscar.ToolTipText = "Buscar producto";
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
            this.toolBtnEditar.ToolTipText = "Editar producto";
            this.toolBtnEditar.Click += new System.EventHandler(this.toolBtnEditar_Click);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(94, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Producto";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(94, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Código";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(96, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Origen";
            // 
            // chkChn
            // 
            this.chkChn.AutoSize = true;
            this.chkChn.Enabled = false;
            this.chkChn.Location = new System.Drawing.Point(148, 100);
            this.chkChn.Name = "chkChn";
            this.chkChn.Size = new System.Drawing.Size(49, 17);
            this.chkChn.TabIndex = 31;
            this.chkChn.Text = "CHN";
            this.chkChn.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Peso por unidad:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CosteoDePedimentos.Properties.Resources.contenidoProducto;
            this.pictureBox1.Location = new System.Drawing.Point(30, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(58, 51);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Location = new System.Drawing.Point(148, 41);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(100, 20);
            this.txtCodigo.TabIndex = 34;
            // 
            // txtPeso
            // 
            this.txtPeso.Enabled = false;
            this.txtPeso.Location = new System.Drawing.Point(119, 197);
            this.txtPeso.Name = "txtPeso";
            this.txtPeso.Size = new System.Drawing.Size(64, 20);
            this.txtPeso.TabIndex = 35;
            this.txtPeso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPeso_KeyPress);
            // 
            // chkIdn
            // 
            this.chkIdn.AutoSize = true;
            this.chkIdn.Enabled = false;
            this.chkIdn.Location = new System.Drawing.Point(203, 100);
            this.chkIdn.Name = "chkIdn";
            this.chkIdn.Size = new System.Drawing.Size(45, 17);
            this.chkIdn.TabIndex = 38;
            this.chkIdn.Text = "IDN";
            this.chkIdn.UseVisualStyleBackColor = true;
            // 
            // chkUsa
            // 
            this.chkUsa.AutoSize = true;
            this.chkUsa.Enabled = false;
            this.chkUsa.Location = new System.Drawing.Point(305, 126);
            this.chkUsa.Name = "chkUsa";
            this.chkUsa.Size = new System.Drawing.Size(48, 17);
            this.chkUsa.TabIndex = 39;
            this.chkUsa.Text = "USA";
            this.chkUsa.UseVisualStyleBackColor = true;
            // 
            // chkKor
            // 
            this.chkKor.AutoSize = true;
            this.chkKor.Enabled = false;
            this.chkKor.Location = new System.Drawing.Point(305, 100);
            this.chkKor.Name = "chkKor";
            this.chkKor.Size = new System.Drawing.Size(49, 17);
            this.chkKor.TabIndex = 40;
            this.chkKor.Text = "KOR";
            this.chkKor.UseVisualStyleBackColor = true;
            // 
            // chkPer
            // 
            this.chkPer.AutoSize = true;
            this.chkPer.Enabled = false;
            this.chkPer.Location = new System.Drawing.Point(203, 126);
            this.chkPer.Name = "chkPer";
            this.chkPer.Size = new System.Drawing.Size(48, 17);
            this.chkPer.TabIndex = 41;
            this.chkPer.Text = "PER";
            this.chkPer.UseVisualStyleBackColor = true;
            // 
            // chkMex
            // 
            this.chkMex.AutoSize = true;
            this.chkMex.Enabled = false;
            this.chkMex.Location = new System.Drawing.Point(147, 126);
            this.chkMex.Name = "chkMex";
            this.chkMex.Size = new System.Drawing.Size(49, 17);
            this.chkMex.TabIndex = 42;
            this.chkMex.Text = "MEX";
            this.chkMex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMex.UseVisualStyleBackColor = true;
            // 
            // chkTur
            // 
            this.chkTur.AutoSize = true;
            this.chkTur.Enabled = false;
            this.chkTur.Location = new System.Drawing.Point(254, 126);
            this.chkTur.Name = "chkTur";
            this.chkTur.Size = new System.Drawing.Size(49, 17);
            this.chkTur.TabIndex = 43;
            this.chkTur.Text = "TUR";
            this.chkTur.UseVisualStyleBackColor = true;
            // 
            // chkIND
            // 
            this.chkIND.AutoSize = true;
            this.chkIND.Enabled = false;
            this.chkIND.Location = new System.Drawing.Point(254, 100);
            this.chkIND.Name = "chkIND";
            this.chkIND.Size = new System.Drawing.Size(45, 17);
            this.chkIND.TabIndex = 44;
            this.chkIND.Text = "IND";
            this.chkIND.UseVisualStyleBackColor = true;
            // 
            // txtProducto
            // 
            this.txtProducto.Enabled = false;
            this.txtProducto.Location = new System.Drawing.Point(147, 68);
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.ReadOnly = true;
            this.txtProducto.Size = new System.Drawing.Size(339, 20);
            this.txtProducto.TabIndex = 45;
            this.txtProducto.TextChanged += new System.EventHandler(this.txtProducto_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(184, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Kg.";
            // 
            // txtPieXCaj
            // 
            this.txtPieXCaj.Enabled = false;
            this.txtPieXCaj.Location = new System.Drawing.Point(119, 171);
            this.txtPieXCaj.Name = "txtPieXCaj";
            this.txtPieXCaj.Size = new System.Drawing.Size(64, 20);
            this.txtPieXCaj.TabIndex = 48;
            this.txtPieXCaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPieXCaj_KeyPress);
            // 
            // lblPieXCaj
            // 
            this.lblPieXCaj.AutoSize = true;
            this.lblPieXCaj.Location = new System.Drawing.Point(27, 174);
            this.lblPieXCaj.Name = "lblPieXCaj";
            this.lblPieXCaj.Size = new System.Drawing.Size(79, 13);
            this.lblPieXCaj.TabIndex = 47;
            this.lblPieXCaj.Text = "Piezas x caja:";
            // 
            // txtIVA
            // 
            this.txtIVA.Enabled = false;
            this.txtIVA.Location = new System.Drawing.Point(60, 19);
            this.txtIVA.Name = "txtIVA";
            this.txtIVA.Size = new System.Drawing.Size(64, 20);
            this.txtIVA.TabIndex = 50;
            this.txtIVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIVA_KeyPress);
            // 
            // lblIVA
            // 
            this.lblIVA.AutoSize = true;
            this.lblIVA.Location = new System.Drawing.Point(14, 22);
            this.lblIVA.Name = "lblIVA";
            this.lblIVA.Size = new System.Drawing.Size(35, 13);
            this.lblIVA.TabIndex = 49;
            this.lblIVA.Text = "IVA %";
            // 
            // txtIEPS
            // 
            this.txtIEPS.Enabled = false;
            this.txtIEPS.Location = new System.Drawing.Point(60, 45);
            this.txtIEPS.Name = "txtIEPS";
            this.txtIEPS.Size = new System.Drawing.Size(64, 20);
            this.txtIEPS.TabIndex = 52;
            this.txtIEPS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIEPS_KeyPress);
            // 
            // lblIEPS
            // 
            this.lblIEPS.AutoSize = true;
            this.lblIEPS.Location = new System.Drawing.Point(14, 48);
            this.lblIEPS.Name = "lblIEPS";
            this.lblIEPS.Size = new System.Drawing.Size(42, 13);
            this.lblIEPS.TabIndex = 51;
            this.lblIEPS.Text = "IEPS %";
            // 
            // txtDTA
            // 
            this.txtDTA.Enabled = false;
            this.txtDTA.Location = new System.Drawing.Point(176, 19);
            this.txtDTA.Name = "txtDTA";
            this.txtDTA.Size = new System.Drawing.Size(64, 20);
            this.txtDTA.TabIndex = 54;
            this.txtDTA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDTA_KeyPress);
            // 
            // lblDTA
            // 
            this.lblDTA.AutoSize = true;
            this.lblDTA.Location = new System.Drawing.Point(130, 22);
            this.lblDTA.Name = "lblDTA";
            this.lblDTA.Size = new System.Drawing.Size(40, 13);
            this.lblDTA.TabIndex = 53;
            this.lblDTA.Text = "DTA %";
            // 
            // txtIGI
            // 
            this.txtIGI.Enabled = false;
            this.txtIGI.Location = new System.Drawing.Point(176, 45);
            this.txtIGI.Name = "txtIGI";
            this.txtIGI.Size = new System.Drawing.Size(64, 20);
            this.txtIGI.TabIndex = 56;
            this.txtIGI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIGI_KeyPress);
            // 
            // lblIGI
            // 
            this.lblIGI.AutoSize = true;
            this.lblIGI.Location = new System.Drawing.Point(130, 48);
            this.lblIGI.Name = "lblIGI";
            this.lblIGI.Size = new System.Drawing.Size(32, 13);
            this.lblIGI.TabIndex = 55;
            this.lblIGI.Text = "IGI %";
            // 
            // gbImpuestos
            // 
            this.gbImpuestos.Controls.Add(this.lblIVA);
            this.gbImpuestos.Controls.Add(this.txtIGI);
            this.gbImpuestos.Controls.Add(this.txtIVA);
            this.gbImpuestos.Controls.Add(this.lblIGI);
            this.gbImpuestos.Controls.Add(this.lblIEPS);
            this.gbImpuestos.Controls.Add(this.txtDTA);
            this.gbImpuestos.Controls.Add(this.txtIEPS);
            this.gbImpuestos.Controls.Add(this.lblDTA);
            this.gbImpuestos.Location = new System.Drawing.Point(231, 152);
            this.gbImpuestos.Name = "gbImpuestos";
            this.gbImpuestos.Size = new System.Drawing.Size(255, 76);
            this.gbImpuestos.TabIndex = 57;
            this.gbImpuestos.TabStop = false;
            this.gbImpuestos.Text = "Impuestos";
            // 
            // frmProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(506, 249);
            this.Controls.Add(this.gbImpuestos);
            this.Controls.Add(this.txtPieXCaj);
            this.Controls.Add(this.lblPieXCaj);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtProducto);
            this.Controls.Add(this.chkIND);
            this.Controls.Add(this.chkTur);
            this.Controls.Add(this.chkMex);
            this.Controls.Add(this.chkPer);
            this.Controls.Add(this.chkKor);
            this.Controls.Add(this.chkUsa);
            this.Controls.Add(this.chkIdn);
            this.Controls.Add(this.txtPeso);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkChn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolSubMenuProductos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmProductos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Costeo de pedimentos";
            this.Load += new System.EventHandler(this.frmProductos_Load);
            this.toolSubMenuProductos.ResumeLayout(false);
            this.toolSubMenuProductos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbImpuestos.ResumeLayout(false);
            this.gbImpuestos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolSubMenuProductos;
        private System.Windows.Forms.ToolStripTextBox toolTxtCampoBuscar;
        private System.Windows.Forms.ToolStripButton toolBtnBuscar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBtnCancelar;
        private System.Windows.Forms.ToolStripButton toolBtnAceptar;
        private System.Windows.Forms.ToolStripButton toolBtnEditar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkChn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.TextBox txtPeso;
        private System.Windows.Forms.CheckBox chkIdn;
        private System.Windows.Forms.CheckBox chkUsa;
        private System.Windows.Forms.CheckBox chkKor;
        private System.Windows.Forms.CheckBox chkPer;
        private System.Windows.Forms.CheckBox chkMex;
        private System.Windows.Forms.CheckBox chkTur;
        private System.Windows.Forms.CheckBox chkIND;
        private System.Windows.Forms.TextBox txtProducto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPieXCaj;
        private System.Windows.Forms.Label lblPieXCaj;
        private System.Windows.Forms.TextBox txtIVA;
        private System.Windows.Forms.Label lblIVA;
        private System.Windows.Forms.TextBox txtIEPS;
        private System.Windows.Forms.Label lblIEPS;
        private System.Windows.Forms.TextBox txtDTA;
        private System.Windows.Forms.Label lblDTA;
        private System.Windows.Forms.TextBox txtIGI;
        private System.Windows.Forms.Label lblIGI;
        private System.Windows.Forms.GroupBox gbImpuestos;
    }
}
