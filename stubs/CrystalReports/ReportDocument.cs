// Stand-in for the report engine's document classes (CrystalDecisions.CrystalReports.Engine), written
// from frmReporte's calls. The renderer is not rebuilt: a ReportDocument only keeps the report file
// it loads, its data source, its formula texts and its parameter values; the viewer shows the rows.
using System.Collections.Generic;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        internal string FileName;
        internal DataTable DataSource;
        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        public DataDefinition DataDefinition { get; } = new DataDefinition();

        public void Load(string filename)
        {
            FileName = filename;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }

        public void SetParameterValue(string name, object val)
        {
            Parameters[name] = val;
        }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class FormulaFieldDefinitions
    {
        readonly Dictionary<string, FormulaFieldDefinition> campos = new Dictionary<string, FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string fieldName]
        {
            get
            {
                if (!campos.TryGetValue(fieldName, out FormulaFieldDefinition campo))
                    campos[fieldName] = campo = new FormulaFieldDefinition();
                return campo;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public string Text { get; set; }
    }

    public class EngineException : System.Exception { }

    public class LogOnException : EngineException { }

    public class DataSourceException : EngineException { }
}
