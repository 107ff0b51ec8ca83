/*
 * Serves as the application's main window: a menu bar whose items open other forms as modal
 * dialogs, a status bar with the user name and a hidden progress bar, and a logo. The constructor
 * keeps the user id, the SQL date format and the logo path, and passes them on to the dialogs that
 * need them. Permission flags and the user name take effect only once setDatosUsuario is called;
 * until then each menu keeps its designer visibility. The Pedimentos entry first runs
 * getHayFacturas and opens its form only when that result is non-zero. Closing this form ends the
 * UI thread's message loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CosteoDePedimentos
{
    public class frmMenuPrincipal : Form
    {
        /// <summary>
        /// Passed to the Facturas and Pedimentos dialogs.
        /// </summary>
        private int idUsuario;
        private int resultadoBusqueda;
        private string nombreUsuario;
        /// <summary>
        /// Pipe-delimited permission flags, kept as received by setDatosUsuario.
        /// </summary>
        private string desglocePermisos;
        /// <summary>
        /// Passed unchanged to every child form that takes a date format.
        /// </summary>
        private string formatoFechaSQL;
        /// <summary>
        /// Passed to each frmReporte together with the date format.
        /// </summary>
        private string dirLogotipo;

        //Tools
        private clsFuncionesConexionSQL objFuncionesConexionSQL;
        private System.Data.SqlClient.SqlConnection conexion;
        private clsFunciones objFunciones;
        /// <summary>
        /// Shared by ventanaEspera: Show when turned on, Close when turned off.
        /// </summary>
        private clsWaitFormFunc waitForm;

        //Controles
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolMenuCatalogos;
        private ToolStripMenuItem toolMenuItemFacturas;
        private ToolStripMenuItem toolMenuItemPedimentos;
        private ToolStripMenuItem toolMenuItemUsuarios;
        private ToolStripMenuItem toolMenuReportes;
        private ToolStripMenuItem toolMenuAyuda;
        private ToolStripMenuItem toolMenuItemAcercaDe;
        private ToolStripMenuItem toolMenuItemManualUsuario;
        private ToolStripMenuItem toolMenuSalir;
        private StatusStrip statusBar;
        private ToolStripStatusLabel toolStatusLUsuario;
        private ToolStripStatusLabel toolStatusNombreUsuario;
        private PictureBox pbLogo;
        private ToolStripMenuItem toolMenuOpcionesAvanzadas;
        private ToolStripMenuItem toolMenuItemSincronizar;
        private ToolStripMenuItem toolMenuItemConfiguracionIdioma;
        private ToolStripStatusLabel toolStatusDelimitador;
        private ToolStripStatusLabel toolStatusFormaActual;
        private ToolStripMenuItem toolMenuItemImpuestos;
        private ToolStripMenuItem productosToolStripMenuItem;
        private ToolStripMenuItem pedimentosToolStripMenuItem;
        private ToolStripMenuItem costoPorProductoToolStripMenuItem;
        private ToolStripMenuItem gastosDeCompraToolStripMenuItem;
        private ToolStripMenuItem porNumeroDePedimentoToolStripMenuItem;
        private ToolStripMenuItem porRangoDeFechasToolStripMenuItem;
        private ToolStripMenuItem facturasToolStripMenuItem;
        private ToolStripMenuItem porProveedorPorRangoDeFechasToolStripMenuItem;
        private ToolStripMenuItem aDetalleToolStripMenuItem;
        private ToolStripMenuItem pesoDeFacturasToolStripMenuItem;
        /// <summary>
        /// Hidden by the designer; toolMenuItemSincronizar_Click shows it and hides it again.
        /// </summary>
        private ToolStripProgressBar barraProgresoSincronizacion;
        private ToolStripMenuItem historialDeCosteoPorProductoToolStripMenuItem;
        private ToolStripMenuItem configuracionDeConexionToolStripMenuItem;
        private ToolStripMenuItem configuracionDeLaEmpresaToolStripMenuItem;

        public frmMenuPrincipal(int usuario, string formatoFechaSQL, string dirLogotipo)
        {
            // Must run before configVentana, which sets properties on menu items that
            // InitializeComponent creates.
            InitializeComponent();
            configVentana();

            objFuncionesConexionSQL = new clsFuncionesConexionSQL();
            objFunciones = new clsFunciones();
            waitForm = new clsWaitFormFunc();
            
            idUsuario = usuario;
            this.formatoFechaSQL = formatoFechaSQL;
            this.dirLogotipo = dirLogotipo;
        }
        private void frmMenuPrincipal_Load(object sender, EventArgs e)
        {
        }
        public void configVentana()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            
            // Hidden whatever the permissions are; setPermisos only ever hides items, so these two
            // stay out of the menu.
            toolMenuItemSincronizar.Visible = false;
            toolMenuItemConfiguracionIdioma.Visible = false;
        }
        private void ventanaEspera(bool onOff, bool conMens = false, string mensaje = "")
        {
            if (onOff)
            {
                waitForm.Show(this, conMens, mensaje);
                // Blocks the UI thread for one second after showing the wait form, so whatever
                // follows starts at least that much later.
                Thread.Sleep(1000);
            }
            else
                waitForm.Close();
        }
        public void setDatosUsuario(string recibeNombreUsuario, string recibeDesglocePermisos)
        {
            nombreUsuario = recibeNombreUsuario;
            desglocePermisos = recibeDesglocePermisos;

            setPermisos(desglocePermisos);

            toolStatusNombreUsuario.Text = nombreUsuario;
        }
        /// <summary>
        /// Flag i of the split string controls one top-level menu: 1 Catálogos, 2 Reportes, 3
        /// Opciones Avanzadas, 4 Ayuda; only "0" changes anything, and it hides, never shows. The
        /// string must not be null.
        /// </summary>
        public void setPermisos(string recibeDesglocePermisos)
        {
            char delimitadorSplit = '|';
            string[] arrayPermisos = recibeDesglocePermisos.Split(delimitadorSplit);

            // Skips the first and last elements, so the flags are read only when the string starts
            // and ends with the delimiter. Example: "|1|0|1|1|" splits into 6 parts, i runs 1 to
            // 4, and part 2 is "0", so Reportes is hidden. Without the trailing '|', "|1|1|1|0"
            // gives 5 parts, i stops at 3 and the Ayuda flag is never read.
            for (int i = 1; i < arrayPermisos.Length - 1; i++)
            {
                if(i == 1 && arrayPermisos[i] == "0")
                    toolMenuCatalogos.Visible = false;

                if(i == 2 && arrayPermisos[i] == "0")
                    toolMenuReportes.Visible = false;

                if (i == 3 && arrayPermisos[i] == "0")
                    toolMenuOpcionesAvanzadas.Visible = false;

                if(i == 4 && arrayPermisos[i] == "0")
                    toolMenuAyuda.Visible = false;
            }
        }
        
        #region Botones de la Barra de Herramientas
        private void frmMenuPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the message loop of the calling thread, so closing the main menu closes the
            // application's windows on that thread.
            Application.ExitThread();
        }
        private void toolMenuSalir_Click(object sender, EventArgs e)
        {
            try
            {
                // ExitThread stops this thread's loop; Exit then closes message loops on all
                // threads.
                Application.ExitThread();
                Application.Exit();
            }
            catch (Exception ex)
            {
                // The exception text, including its stack trace, is appended to the message.
                MessageBox.Show("No se pudo limpiar el kernel \n" + ex);
            }
        }
        #endregion

        //Catálogos
        #region Catálogos
        //Menú -> Catálogos -> Facturas
        private void toolMenuItemFacturas_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so only one child form is open at a time.
            frmFacturas frmFacturasForma = new frmFacturas(idUsuario, formatoFechaSQL);
            frmFacturasForma.ShowDialog();
        }
        
        //Menú -> Catálogos -> Pedimentos
        private void toolMenuItemPedimentos_Click(object sender, EventArgs e)
        {
            // The caller only tests the count against zero; any non-zero value lets the form open.
            if (getHayFacturas() != 0)
            {
                frmPedimentos frmPedimentosForma = new frmPedimentos(idUsuario, formatoFechaSQL);
                frmPedimentosForma.ShowDialog();
            }
            else
            {
                MessageBox.Show("No se puede capturar el pedimento si no existe al menos 1 factura\n\nFavor de capturar primero una factura", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //Menú -> Catálogos -> Usuarios
        private void toolMenuItemUsuarios_Click(object sender, EventArgs e)
        {
            frmUsuarios frmFormaUsuarios = new frmUsuarios();
            frmFormaUsuarios.ShowDialog();
        }
        #endregion

        //Ayuda
        #region Ayuda
        //Ayuda -> Acerca De...
        private void toolMenuItemAcercaDe_Click(object sender, EventArgs e)
        {
            frmAcercaDe frmAbout = new frmAcercaDe();
            frmAbout.ShowDialog();
        }
        #endregion

        //Consultas SQL
        #region Consultas SQL
        //Busca si existe al menos 1 factura registrada para poder crear el pedimento
        public int getHayFacturas()
        {
            int resultado = 0;
            string tabla = "";
            string condicion = "";
            string ordenDesc = "";
            // Uses its own connection rather than the conexion field, and closes it before
            // returning.
            System.Data.SqlClient.SqlConnection conexionHayFactura = objFuncionesConexionSQL.doConexionSQL("");
            clsFuncionesSQL objFuncionesSQL = new clsFuncionesSQL();

            // The left join keeps every FacturaTemporal row; the condition then filters on
            // IdPedimento and drops rows whose IdDocumento is 0.
            tabla = "FacturaTemporal ft left join MovimientosDocumento md on ft.IdDocumento=md.idDocumento";
            // The same invoices that frmPedimentos lists as available (IdPedimento < 0).
            condicion = "IdPedimento < 0 and ft.IdDocumento != 0";

            resultado = objFuncionesSQL.MSSQLgetSelectQueryInt(tabla, "ft.IdDocumento", condicion, conexionHayFactura);

            objFuncionesConexionSQL.doCerrarConexionSQL(conexionHayFactura);

            return resultado;
        }
        #endregion

        private void toolMenuItemConfiguracionIdioma_Click(object sender, EventArgs e)
        {
            frmIdioma frmIdiomaForma = new frmIdioma(formatoFechaSQL);
            frmIdiomaForma.ShowDialog();
        }

        //Menú -> Opciones Avanzadas -> Sincronizar AdminPAQ
        private void toolMenuItemSincronizar_Click(object sender, EventArgs e)
        {
            try
            {
                // The bar steps add up to 100 (5 + 55 + 15 + 15 + 10), the ToolStripProgressBar
                // default Maximum. If a step throws, the catch only shows the message, and the bar
                // stays visible at the value it last reached.
                barraProgresoSincronizacion.Visible = true;
                barraProgresoSincronizacion.Value = 5;

                clsFuncionesConexionAdminPAQ objFuncionesConexionAdminPAQ = new clsFuncionesConexionAdminPAQ();
                // Opening the company must come before both imports; fCierraEmpresa closes it
                // after they finish.
                objFuncionesConexionAdminPAQ.doAbreEmpresa();

                barraProgresoSincronizacion.Value += 55;

                clsFuncionesAdminPaq objFuncionesAdminPAQ = new clsFuncionesAdminPaq();
                objFuncionesAdminPAQ.doImportarProveedores();

                barraProgresoSincronizacion.Value += 15;

                objFuncionesAdminPAQ.doImportarProductos();

                barraProgresoSincronizacion.Value += 15;

                SDK.fCierraEmpresa();

                barraProgresoSincronizacion.Value += 10;

                // Keeps the full bar on screen for a second before it is hidden and reset for the
                // next run.
                Thread.Sleep(1000);

                barraProgresoSincronizacion.Visible = false;
                barraProgresoSincronizacion.Value = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió el siguiente error: \n" + ex);
            }
        }

        private void toolMenuItemImpuestos_Click(object sender, EventArgs e)
        {
            frmImpuestos frmPos = new frmImpuestos();
            frmPos.ShowDialog();
        }

        private void productosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProductos frmPos = new frmProductos();
            frmPos.ShowDialog();
        }

        private void porProveedorPorRangoDeFechasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report handlers below differ only in the code string passed as the first
            // argument.
            frmReporte frmReporteForma = new frmReporte("15", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void aDetalleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("16", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void costoPorProductoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("11", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void gastosDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("12", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void pesoDeFacturasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("14", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void porNumeroDePedimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("10", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void porRangoDeFechasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("17", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
        }

        private void historialDeCosteoPorProductoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporte frmReporteForma = new frmReporte("18", formatoFechaSQL, dirLogotipo);
            frmReporteForma.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so its resources are
            // released here explicitly.
            frmReporteForma.Dispose();
        }

        private void toolMenuItemManualUsuario_Click(object sender, EventArgs e)
        {
            // The help file is looked up next to the executable, not in the working directory.
            string rutaArchivo = Path.GetDirectoryName(Application.ExecutablePath);

            System.Diagnostics.Process objProceso = new System.Diagnostics.Process();
            objProceso.StartInfo.FileName = rutaArchivo + @"\Manual de Usuario.chm";
            // Starts the file by name, which opens it with the program associated with .chm files;
            // the menu item that calls this handler starts out hidden.
            objProceso.Start();
            // Releases this Process object's handle only; the viewer that was opened keeps
            // running.
            objProceso.Close();
        }

        private void toolMenuAyuda_Click(object sender, EventArgs e)
        {
        }

        private void configuracionDeConexionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmConexion frmForma = new frmConexion();
            frmForma.ShowDialog();
        }

        private void configuracionDeLaEmpresaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmConfiguracionEmpresa frmForma = new frmConfiguracionEmpresa();
            frmForma.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components; the child controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Diseño de la forma
        /// <summary>
        /// Builds the menu tree and status bar, and attaches every Click handler. Reportes,
        /// Impuestos and Manual de usuario start hidden here, and the window opens maximized.
        /// Layout is suspended until all controls are added, then resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuPrincipal));
            this.menuStrip1 = new MenuStrip();
            this.toolMenuCatalogos = new ToolStripMenuItem();
            this.toolMenuItemFacturas = new ToolStripMenuItem();
            this.toolMenuItemImpuestos = new ToolStripMenuItem();
            this.toolMenuItemPedimentos = new ToolStripMenuItem();
            this.productosToolStripMenuItem = new ToolStripMenuItem();
            this.toolMenuItemUsuarios = new ToolStripMenuItem();
            this.toolMenuReportes = new ToolStripMenuItem();
            this.pedimentosToolStripMenuItem = new ToolStripMenuItem();
            this.costoPorProductoToolStripMenuItem = new ToolStripMenuItem();
            this.gastosDeCompraToolStripMenuItem = new ToolStripMenuItem();
            this.pesoDeFacturasToolStripMenuItem = new ToolStripMenuItem();
            this.porNumeroDePedimentoToolStripMenuItem = new ToolStripMenuItem();
            this.porRangoDeFechasToolStripMenuItem = new ToolStripMenuItem();
            this.historialDeCosteoPorProductoToolStripMenuItem = new ToolStripMenuItem();
            this.facturasToolStripMenuItem = new ToolStripMenuItem();
            this.aDetalleToolStripMenuItem = new ToolStripMenuItem();
            this.porProveedorPorRangoDeFechasToolStripMenuItem = new ToolStripMenuItem();
            this.toolMenuOpcionesAvanzadas = new ToolStripMenuItem();
            this.toolMenuItemSincronizar = new ToolStripMenuItem();
            this.toolMenuItemConfiguracionIdioma = new ToolStripMenuItem();
            this.configuracionDeConexionToolStripMenuItem = new ToolStripMenuItem();
            this.configuracionDeLaEmpresaToolStripMenuItem = new ToolStripMenuItem();
            this.toolMenuAyuda = new ToolStripMenuItem();
            this.toolMenuItemAcercaDe = new ToolStripMenuItem();
            this.toolMenuItemManualUsuario = new ToolStripMenuItem();
            this.toolMenuSalir = new ToolStripMenuItem();
            this.statusBar = new StatusStrip();
            this.barraProgresoSincronizacion = new ToolStripProgressBar();
            this.toolStatusLUsuario = new ToolStripStatusLabel();
            this.toolStatusNombreUsuario = new ToolStripStatusLabel();
            this.toolStatusDelimitador = new ToolStripStatusLabel();
            this.toolStatusFormaActual = new ToolStripStatusLabel();
            this.pbLogo = new PictureBox();
            this.menuStrip1.SuspendLayout();
            this.statusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolMenuCatalogos,
            this.toolMenuReportes,
            this.toolMenuOpcionesAvanzadas,
            this.toolMenuAyuda,
            this.toolMenuSalir});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(871, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolMenuCatalogos
            // 
            this.toolMenuCatalogos.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolMenuItemFacturas,
            this.toolMenuItemImpuestos,
            this.toolMenuItemPedimentos,
            this.productosToolStripMenuItem,
            this.toolMenuItemUsuarios});
            this.toolMenuCatalogos.Name = "toolMenuCatalogos";
            this.toolMenuCatalogos.Size = new System.Drawing.Size(91, 25);
            this.toolMenuCatalogos.Text = "Catálogos";
            // 
            // toolMenuItemFacturas
            // 
            this.toolMenuItemFacturas.Image = global::CosteoDePedimentos.Properties.Resources.menuFacturas;
            this.toolMenuItemFacturas.Name = "toolMenuItemFacturas";
            this.toolMenuItemFacturas.Size = new System.Drawing.Size(220, 26);
            this.toolMenuItemFacturas.Text = "Facturas";
            this.toolMenuItemFacturas.Click += new EventHandler(this.toolMenuItemFacturas_Click);
            // 
            // toolMenuItemImpuestos
            // 
            this.toolMenuItemImpuestos.Image = global::CosteoDePedimentos.Properties.Resources.menuImpuestos;
            this.toolMenuItemImpuestos.Name = "toolMenuItemImpuestos";
            this.toolMenuItemImpuestos.Size = new System.Drawing.Size(220, 26);
            this.toolMenuItemImpuestos.Text = "Impuestos";
            this.toolMenuItemImpuestos.Visible = false;
            this.toolMenuItemImpuestos.Click += new EventHandler(this.toolMenuItemImpuestos_Click);
            // 
            // toolMenuItemPedimentos
            // 
            this.toolMenuItemPedimentos.Image = global::CosteoDePedimentos.Properties.Resources.menuPedimentos;
            this.toolMenuItemPedimentos.Name = "toolMenuItemPedimentos";
            this.toolMenuItemPedimentos.Size = new System.Drawing.Size(220, 26);
            this.toolMenuItemPedimentos.Text = "Pedimentos";
            this.toolMenuItemPedimentos.Click += new EventHandler(this.toolMenuItemPedimentos_Click);
            // 
            // productosToolStripMenuItem
            // 
            this.productosToolStripMenuItem.Image = global::CosteoDePedimentos.Properties.Resources.menuProductos;
            this.productosToolStripMenuItem.Name = "productosToolStripMenuItem";
            this.productosToolStripMenuItem.Size = new System.Drawing.Size(220, 26);
            this.productosToolStripMenuItem.Text = "Productos";
            this.productosToolStripMenuItem.Click += new EventHandler(this.productosToolStripMenuItem_Click);
            // 
            // toolMenuItemUsuarios
            // 
            this.toolMenuItemUsuarios.Image = global::CosteoDePedimentos.Properties.Resources.menuUsuarios;
            this.toolMenuItemUsuarios.Name = "toolMenuItemUsuarios";
            this.toolMenuItemUsuarios.Size = new System.Drawing.Size(220, 26);
            this.toolMenuItemUsuarios.Text = "Usuarios";
            this.toolMenuItemUsuarios.Click += new EventHandler(this.toolMenuItemUsuarios_Click);
            // 
            // toolMenuReportes
            // 
            this.toolMenuReportes.DropDownItems.AddRange(new ToolStripItem[] {
            this.pedimentosToolStripMenuItem,
            this.facturasToolStripMenuItem});
            this.toolMenuReportes.Name = "toolMenuReportes";
            this.toolMenuReportes.Size = new System.Drawing.Size(84, 25);
            this.toolMenuReportes.Text = "Reportes";
            this.toolMenuReportes.Visible = false;
            // 
            // pedimentosToolStripMenuItem
            // 
            this.pedimentosToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.costoPorProductoToolStripMenuItem,
            this.gastosDeCompraToolStripMenuItem,
            this.pesoDeFacturasToolStripMenuItem,
            this.porNumeroDePedimentoToolStripMenuItem,
            this.porRangoDeFechasToolStripMenuItem,
            this.historialDeCosteoPorProductoToolStripMenuItem});
            this.pedimentosToolStripMenuItem.Image = global::CosteoDePedimentos.Properties.Resources.menuReportes;
            this.pedimentosToolStripMenuItem.Name = "pedimentosToolStripMenuItem";
            this.pedimentosToolStripMenuItem.Size = new System.Drawing.Size(220, 26);
            this.pedimentosToolStripMenuItem.Text = "Pedimentos";
            // 
            // costoPorProductoToolStripMenuItem
            // 
            this.costoPorProductoToolStripMenuItem.Name = "costoPorProductoToolStripMenuItem";
            this.costoPorProductoToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.costoPorProductoToolStripMenuItem.Text = "Costo por producto";
            this.costoPorProductoToolStripMenuItem.Click += new EventHandler(this.costoPorProductoToolStripMenuItem_Click);
            // 
            // gastosDeCompraToolStripMenuItem
            // 
            this.gastosDeCompraToolStripMenuItem.Name = "gastosDeCompraToolStripMenuItem";
            this.gastosDeCompraToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.gastosDeCompraToolStripMenuItem.Text = "Gastos de compra";
            this.gastosDeCompraToolStripMenuItem.Click += new EventHandler(this.gastosDeCompraToolStripMenuItem_Click);
            // 
            // pesoDeFacturasToolStripMenuItem
            // 
            this.pesoDeFacturasToolStripMenuItem.Name = "pesoDeFacturasToolStripMenuItem";
            this.pesoDeFacturasToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.pesoDeFacturasToolStripMenuItem.Text = "Peso de facturas";
            this.pesoDeFacturasToolStripMenuItem.Click += new EventHandler(this.pesoDeFacturasToolStripMenuItem_Click);
            // 
            // porNumeroDePedimentoToolStripMenuItem
            // 
            this.porNumeroDePedimentoToolStripMenuItem.Name = "porNumeroDePedimentoToolStripMenuItem";
            this.porNumeroDePedimentoToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.porNumeroDePedimentoToolStripMenuItem.Text = "Por número de pedimento";
            this.porNumeroDePedimentoToolStripMenuItem.Click += new EventHandler(this.porNumeroDePedimentoToolStripMenuItem_Click);
            // 
            // porRangoDeFechasToolStripMenuItem
            // 
            this.porRangoDeFechasToolStripMenuItem.Name = "porRangoDeFechasToolStripMenuItem";
            this.porRangoDeFechasToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.porRangoDeFechasToolStripMenuItem.Text = "Por rango de fechas";
            this.porRangoDeFechasToolStripMenuItem.Click += new EventHandler(this.porRangoDeFechasToolStripMenuItem_Click);
            // 
            // historialDeCosteoPorProductoToolStripMenuItem
            // 
            this.historialDeCosteoPorProductoToolStripMenuItem.Name = "historialDeCosteoPorProductoToolStripMenuItem";
            this.historialDeCosteoPorProductoToolStripMenuItem.Size = new System.Drawing.Size(303, 26);
            this.historialDeCosteoPorProductoToolStripMenuItem.Text = "Historial de costeo por producto";
            this.historialDeCosteoPorProductoToolStripMenuItem.Click += new EventHandler(this.historialDeCosteoPorProductoToolStripMenuItem_Click);
            // 
            // facturasToolStripMenuItem
            // 
            this.facturasToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aDetalleToolStripMenuItem,
            this.porProveedorPorRangoDeFechasToolStripMenuItem});
            this.facturasToolStripMenuItem.Image = global::CosteoDePedimentos.Properties.Resources.menuReportes;
            this.facturasToolStripMenuItem.Name = "facturasToolStripMenuItem";
            this.facturasToolStripMenuItem.Size = new System.Drawing.Size(220, 26);
            this.facturasToolStripMenuItem.Text = "Facturas";
            // 
            // aDetalleToolStripMenuItem
            // 
            this.aDetalleToolStripMenuItem.Name = "aDetalleToolStripMenuItem";
            this.aDetalleToolStripMenuItem.Size = new System.Drawing.Size(321, 26);
            this.aDetalleToolStripMenuItem.Text = "A detalle";
            this.aDetalleToolStripMenuItem.Click += new EventHandler(this.aDetalleToolStripMenuItem_Click);
            // 
            // porProveedorPorRangoDeFechasToolStripMenuItem
            // 
            this.porProveedorPorRangoDeFechasToolStripMenuItem.Name = "porProveedorPorRangoDeFechasToolStripMenuItem";
            this.porProveedorPorRangoDeFechasToolStripMenuItem.Size = new System.Drawing.Size(321, 26);
            this.porProveedorPorRangoDeFechasToolStripMenuItem.Text = "Por proveedor por rango de fechas";
            this.porProveedorPorRangoDeFechasToolStripMenuItem.Click += new EventHandler(this.porProveedorPorRangoDeFechasToolStripMenuItem_Click);
            // 
            // toolMenuOpcionesAvanzadas
            // 
            this.toolMenuOpcionesAvanzadas.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolMenuItemSincronizar,
            this.toolMenuItemConfiguracionIdioma,
            this.configuracionDeConexionToolStripMenuItem,
            this.configuracionDeLaEmpresaToolStripMenuItem});
            this.toolMenuOpcionesAvanzadas.Name = "toolMenuOpcionesAvanzadas";
            this.toolMenuOpcionesAvanzadas.Size = new System.Drawing.Size(165, 25);
            this.toolMenuOpcionesAvanzadas.Text = "Opciones Avanzadas";
            // 
            // toolMenuItemSincronizar
            // 
            this.toolMenuItemSincronizar.Image = global::CosteoDePedimentos.Properties.Resources.menuSincronizacion;
            this.toolMenuItemSincronizar.Name = "toolMenuItemSincronizar";
            this.toolMenuItemSincronizar.Size = new System.Drawing.Size(284, 26);
            this.toolMenuItemSincronizar.Text = "Sincronizar AdminPAQ";
            this.toolMenuItemSincronizar.Click += new EventHandler(this.toolMenuItemSincronizar_Click);
            // 
            // toolMenuItemConfiguracionIdioma
            // 
            this.toolMenuItemConfiguracionIdioma.Name = "toolMenuItemConfiguracionIdioma";
            this.toolMenuItemConfiguracionIdioma.Size = new System.Drawing.Size(284, 26);
            this.toolMenuItemConfiguracionIdioma.Text = "Configuración de idioma";
            this.toolMenuItemConfiguracionIdioma.Click += new EventHandler(this.toolMenuItemConfiguracionIdioma_Click);
            // 
            // configuracionDeConexionToolStripMenuItem
            // 
            this.configuracionDeConexionToolStripMenuItem.Image = global::CosteoDePedimentos.Properties.Resources.cadena03;
            this.configuracionDeConexionToolStripMenuItem.Name = "configuracionDeConexionToolStripMenuItem";
            this.configuracionDeConexionToolStripMenuItem.Size = new System.Drawing.Size(284, 26);
            this.configuracionDeConexionToolStripMenuItem.Text = "Configuración de conexión";
            this.configuracionDeConexionToolStripMenuItem.Click += new EventHandler(this.configuracionDeConexionToolStripMenuItem_Click);
            // 
            // configuracionDeLaEmpresaToolStripMenuItem
            // 
            this.configuracionDeLaEmpresaToolStripMenuItem.Image = global::CosteoDePedimentos.Properties.Resources.empresa03;
            this.configuracionDeLaEmpresaToolStripMenuItem.Name = "configuracionDeLaEmpresaToolStripMenuItem";
            this.configuracionDeLaEmpresaToolStripMenuItem.Size = new System.Drawing.Size(284, 26);
            this.configuracionDeLaEmpresaToolStripMenuItem.Text = "Configuración de la empresa";
            this.configuracionDeLaEmpresaToolStripMenuItem.Click += new EventHandler(this.configuracionDeLaEmpresaToolStripMenuItem_Click);
            // 
            // toolMenuAyuda
            // 
            this.toolMenuAyuda.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolMenuItemAcercaDe,
            this.toolMenuItemManualUsuario});
            this.toolMenuAyuda.Name = "toolMenuAyuda";
            this.toolMenuAyuda.Size = new System.Drawing.Size(66, 25);
            this.toolMenuAyuda.Text = "Ayuda";
            this.toolMenuAyuda.Click += new EventHandler(this.toolMenuAyuda_Click);
            // 
            // toolMenuItemAcercaDe
            // 
            this.toolMenuItemAcercaDe.Image = global::CosteoDePedimentos.Properties.Resources.menuAcercaDe;
            this.toolMenuItemAcercaDe.Name = "toolMenuItemAcercaDe";
            this.toolMenuItemAcercaDe.Size = new System.Drawing.Size(209, 26);
            this.toolMenuItemAcercaDe.Text = "Acerca de...";
            this.toolMenuItemAcercaDe.Click += new EventHandler(this.toolMenuItemAcercaDe_Click);
            // 
            // toolMenuItemManualUsuario
            // 
            this.toolMenuItemManualUsuario.Image = global::CosteoDePedimentos.Properties.Resources.MenuManual;
            this.toolMenuItemManualUsuario.Name = "toolMenuItemManualUsuario";
            this.toolMenuItemManualUsuario.Size = new System.Drawing.Size(209, 26);
            this.toolMenuItemManualUsuario.Text = "Manual de usuario";
            this.toolMenuItemManualUsuario.Visible = false;
            this.toolMenuItemManualUsuario.Click += new EventHandler(this.toolMenuItemManualUsuario_Click);
            // 
            // toolMenuSalir
            // 
            this.toolMenuSalir.Image = global::CosteoDePedimentos.Properties.Resources.menuCerrar;
            this.toolMenuSalir.Name = "toolMenuSalir";
            this.toolMenuSalir.Size = new System.Drawing.Size(28, 25);
            this.toolMenuSalir.Click += new EventHandler(this.toolMenuSalir_Click);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new ToolStripItem[] {
            this.toolStatusLUsuario,
            this.toolStatusNombreUsuario,
            this.toolStatusDelimitador,
            this.toolStatusFormaActual,
            this.barraProgresoSincronizacion});
            this.statusBar.Location = new System.Drawing.Point(0, 495);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(871, 22);
            this.statusBar.TabIndex = 2;
            // 
            // barraProgresoSincronizacion
            // 
            this.barraProgresoSincronizacion.Name = "barraProgresoSincronizacion";
            this.barraProgresoSincronizacion.Size = new System.Drawing.Size(300, 16);
            this.barraProgresoSincronizacion.Style = ProgressBarStyle.Continuous;
            this.barraProgresoSincronizacion.Visible = false;
            // 
            // toolStatusLUsuario
            // 
            this.toolStatusLUsuario.Name = "toolStatusLUsuario";
            this.toolStatusLUsuario.Size = new System.Drawing.Size(53, 17);
            this.toolStatusLUsuario.Text = "Usuario:";
            // 
            // toolStatusNombreUsuario
            // 
            this.toolStatusNombreUsuario.Name = "toolStatusNombreUsuario";
            this.toolStatusNombreUsuario.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStatusDelimitador
            // 
            this.toolStatusDelimitador.Name = "toolStatusDelimitador";
            this.toolStatusDelimitador.Size = new System.Drawing.Size(10, 17);
            this.toolStatusDelimitador.Text = "|";
            // 
            // toolStatusFormaActual
            // 
            this.toolStatusFormaActual.Name = "toolStatusFormaActual";
            this.toolStatusFormaActual.Size = new System.Drawing.Size(126, 17);
            this.toolStatusFormaActual.Text = "Menú Principal";
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pbLogo.Image = global::CosteoDePedimentos.Properties.Resources.logoMenu;
            this.pbLogo.Location = new System.Drawing.Point(454, 264);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(406, 217);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            // 
            // frmMenuPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(871, 517);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMenuPrincipal";
            this.Text = "Costeo de Pedimentos";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmMenuPrincipal_FormClosed);
            this.Load += new EventHandler(this.frmMenuPrincipal_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
