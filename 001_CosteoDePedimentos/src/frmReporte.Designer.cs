using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;

namespace CosteoDePedimentos
{
    partial class frmReporte
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private ToolStrip toolSubMenuPedimentos;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripTextBox toolTxtCampoBuscar;
        private ToolStripButton toolBtnBuscar;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolBtnCancelar;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer CRReportes;
        private DateTimePicker dtpFecha1;
        private DateTimePicker dtpFecha2;
        private Label label1;
        private Label label2;
        private ToolStripLabel toolStripLabel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support. Do not modify with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporte));
            this.toolSubMenuPedimentos = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolTxtCampoBuscar = new ToolStripTextBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolBtnCancelar = new ToolStripButton();
            this.toolBtnBuscar = new ToolStripButton();
            this.CRReportes = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.dtpFecha1 = new DateTimePicker();
            this.dtpFecha2 = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.toolSubMenuPedimentos.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolSubMenuPedimentos
            // 
            this.toolSubMenuPedimentos.BackColor = Color.DimGray;
            this.toolSubMenuPedimentos.GripStyle = ToolStripGripStyle.Hidden;
            this.toolSubMenuPedimentos.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator3,
            this.toolTxtCampoBuscar,
            this.toolStripSeparator1,
            this.toolBtnCancelar,
            this.toolBtnBuscar});
            this.toolSubMenuPedimentos.Location = new Point(0, 0);
            this.toolSubMenuPedimentos.Name = "toolSubMenuPedimentos";
            this.toolSubMenuPedimentos.RenderMode = ToolStripRenderMode.Professional;
            this.toolSubMenuPedimentos.Size = new Size(918, 25);
            this.toolSubMenuPedimentos.TabIndex = 3;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = Color.DimGray;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(481, 22);
            this.toolStripLabel1.Text = "Capture un criterio de busqueda dentro de los campos, después de click en Buscar.";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolTxtCampoBuscar
            // 
            this.toolTxtCampoBuscar.BorderStyle = BorderStyle.FixedSingle;
            this.toolTxtCampoBuscar.Name = "toolTxtCampoBuscar";
            this.toolTxtCampoBuscar.Size = new Size(200, 25);
            this.toolTxtCampoBuscar.ToolTipText = "Buscar";
            this.toolTxtCampoBuscar.KeyPress += new KeyPressEventHandler(this.toolTxtCampoBuscar_KeyPress);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolBtnCancelar
            // 
            this.toolBtnCancelar.Alignment = ToolStripItemAlignment.Right;
            this.toolBtnCancelar.ForeColor = SystemColors.ButtonFace;
            this.toolBtnCancelar.Image = global::CosteoDePedimentos.Properties.Resources.toolCancelar;
            this.toolBtnCancelar.ImageTransparentColor = Color.Magenta;
            this.toolBtnCancelar.Name = "toolBtnCancelar";
            this.toolBtnCancelar.Size = new Size(73, 22);
            this.toolBtnCancelar.Text = "Cancelar";
            this.toolBtnCancelar.Click += new EventHandler(this.toolBtnCancelar_Click);
            // 
            // toolBtnBuscar
            // 
            this.toolBtnBuscar.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolBtnBuscar.Image = global::CosteoDePedimentos.Properties.Resources.toolBuscar;
            this.toolBtnBuscar.ImageTransparentColor = Color.Magenta;
            this.toolBtnBuscar.Name = "toolBtnBuscar";
            this.toolBtnBuscar.Size = new Size(23, 22);
            this.toolBtnBuscar.Text = "Buscar";
            this.toolBtnBuscar.ToolTipText = "Buscar";
            this.toolBtnBuscar.Click += new EventHandler(this.toolBtnBuscar_Click);
            // 
            // CRReportes
            // 
            this.CRReportes.ActiveViewIndex = -1;
            this.CRReportes.BorderStyle = BorderStyle.FixedSingle;
            this.CRReportes.Cursor = Cursors.Default;
            this.CRReportes.Dock = DockStyle.Fill;
            this.CRReportes.Location = new Point(0, 25);
            this.CRReportes.Name = "CRReportes";
            this.CRReportes.Size = new Size(918, 559);
            this.CRReportes.TabIndex = 3;
            this.CRReportes.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // dtpFecha1
            // 
            this.dtpFecha1.Location = new Point(36, 3);
            this.dtpFecha1.MinDate = new DateTime(1950, 1, 1, 0, 0, 0, 0);
            this.dtpFecha1.Name = "dtpFecha1";
            this.dtpFecha1.Size = new Size(200, 20);
            this.dtpFecha1.TabIndex = 1;
            // 
            // dtpFecha2
            // 
            this.dtpFecha2.Location = new Point(269, 3);
            this.dtpFecha2.MinDate = new DateTime(1950, 1, 1, 0, 0, 0, 0);
            this.dtpFecha2.Name = "dtpFecha2";
            this.dtpFecha2.Size = new Size(200, 20);
            this.dtpFecha2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.DimGray;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.DarkOrange;
            this.label1.Location = new Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Del:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.DimGray;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.DarkOrange;
            this.label2.Location = new Point(243, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(22, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Al:";
            // 
            // frmReporte
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(918, 584);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpFecha2);
            this.Controls.Add(this.dtpFecha1);
            this.Controls.Add(this.CRReportes);
            this.Controls.Add(this.toolSubMenuPedimentos);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmReporte";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reporte";
            this.Load += new EventHandler(this.frmReporte_Load);
            this.toolSubMenuPedimentos.ResumeLayout(false);
            this.toolSubMenuPedimentos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
