// Stand-in for the report engine's viewer control (CrystalDecisions.Windows.Forms), written from
// frmReporte's calls. The renderer is not rebuilt: the viewer shows the rows of its ReportDocument's
// data source in a DataGridView docked inside it.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(grid);
        }

        public int ActiveViewIndex { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; RefreshReport(); }
        }

        public void RefreshReport()
        {
            grid.DataSource = (reportSource as ReportDocument)?.DataSource;
        }
    }
}
